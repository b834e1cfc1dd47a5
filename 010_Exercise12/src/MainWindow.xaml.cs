using System.Windows;
using System.Windows.Input;

namespace Exercise_12 {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        public MainWindow() {
            InitializeComponent();
        }

        // Event Handler for Customer Click
        private void Customer_Click(object sender, MouseButtonEventArgs e) {
            // Each click creates a new view, which reloads its data from the database and drops
            // any earlier state.
            ContentPlaceholder.Content = new CustomerView();
        }

        // Event Handler for Book Click
        private void Book_Click(object sender, MouseButtonEventArgs e) {
            // The book view is created fresh, so the customer filter starts empty and no books
            // show until one is picked.
            ContentPlaceholder.Content = new BookView();
        }
    }
}
