using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Linq;
using System.Windows;

namespace Exercise_11
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The list binds to this same instance, so it is reused and cleared on each load rather
        /// than replaced.
        /// </summary>
        public ObservableCollection<Movie> Movies { get; private set; }

        public MainWindow()
        {
            InitializeComponent();
            Movies = new ObservableCollection<Movie>();
        }

        /// <summary>
        /// Each click rereads the file, so the list shows only the current file contents, never
        /// duplicates.
        /// </summary>
        private void LoadMovies_Click(object sender, RoutedEventArgs e)
        {
            // Load movies from storage file
            LoadMoviesFromStorageFile();

            // Bind list to movies collection
            this.DataContext = Movies;
        }

        private void LoadMoviesFromStorageFile()
        {
            // Clear existing collection
            Movies.Clear();

            // Identify file path to load XML file
            string currentDirectory =
                System.IO.Path.GetDirectoryName(
                System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The file is looked for beside the program, not in the working directory.
            string filepath =
                System.IO.Path.Combine(currentDirectory, "Movies.xml");

            // Load file contents without resolving external entities
            XmlReaderSettings settings = new XmlReaderSettings()
            {
                DtdProcessing = DtdProcessing.Parse,
                XmlResolver = null
            };
            XDocument movieDocument;
            using (XmlReader reader = XmlReader.Create(filepath, settings))
            {
                // Reading through the settings reader means entity references are expanded without
                // fetching anything from outside the file.
                movieDocument = XDocument.Load(reader);
            }

            // Parse each movie node in to movies collection
            foreach (XElement movieNode in movieDocument.Element("Movies").Elements("Movie"))
            {
                // A movie missing any of these child elements throws, and an AgeRating that is not
                // 0 to 65535 fails to parse.
                Movie movie = new Movie()
                {
                    Title = movieNode.Element("Title").Value,
                    Description = movieNode.Element("Description").Value,
                    Genre = movieNode.Element("Genre").Value,
                    AgeRating = ushort.Parse(movieNode.Element("AgeRating").Value)
                };
                Movies.Add(movie);
            }
        }
   }
}
