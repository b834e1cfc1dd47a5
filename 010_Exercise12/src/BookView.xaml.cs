using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Exercise_12
{
    /// <summary>
    /// Interaction logic for BookView.xaml
    /// </summary>
    public partial class BookView : UserControl
    {
        /// <summary>
        /// Customers load before books so the filter box exists, but nothing is selected yet, so
        /// Books stays null until a customer is picked.
        /// </summary>
        public BookView()
        {
            InitializeComponent();
            // Load customers and filter
            LoadCustomers();
            // Load books for selected customer
            LoadBooks();
            this.DataContext = Books;
        }

        // Retrieve books for selected customer
        private void LoadBooks()
        {
            using (var bookStoreEntities = new BookStoreEntities())
            {
                if (ComboBoxCustomerFilter.SelectedItem != null)
                {
                    var selectedCustomer = ComboBoxCustomerFilter.SelectedItem as Customer;
                    // Lazy loading reads the customer's books while the context is still open;
                    // after disposal the list holds detached copies.
                    Books = new ObservableCollection<Book>(bookStoreEntities.Customer.FirstOrDefault(aCustomer => aCustomer.ID == selectedCustomer.ID).Book.ToList());
                    this.DataContext = Books;
                }
            }
        }

        // Retrieve a list of customers for the filter box
        private void LoadCustomers()
        {
            using (var bookStoreEntities = new BookStoreEntities())
            {
                ComboBoxCustomerFilter.ItemsSource = bookStoreEntities.Customer.ToList();
            }
        }

        // Event handler for deleting a Book
        private void MenuItemDelete_Click(object sender, RoutedEventArgs e)
        {
            if (ListViewBooks.SelectedItem != null)
            {
                var selectedBook = ListViewBooks.SelectedItem as Book;
                // The row is removed from the list before the database delete runs.
                Books.Remove(selectedBook);
                using (var bookStoreEntities = new BookStoreEntities())
                {
                    var deletableBook = bookStoreEntities.Book.FirstOrDefault(aBook => aBook.ID == selectedBook.ID);
                    // A book no longer in the database only leaves the list.
                    if (deletableBook == null)
                        return;
                    bookStoreEntities.Book.DeleteObject(deletableBook);
                    bookStoreEntities.SaveChanges();
                }
            }
        }

        // Event handler for adding a new Book
        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // decimal.Parse uses the current culture, so "12,50" and "12.50" read differently by
            // locale; text that is not a number throws before anything is saved.
            var newBook = new Book()
            {
                Title = TextBoxTitle.Text,
                Description = TextBoxDescription.Text,
                Price = decimal.Parse(TextBoxPrice.Text)
            };
            var selectedCustomer = ComboBoxCustomerFilter.SelectedItem as Customer;
            if (selectedCustomer != null)
            {
                using (var bookStoreEntities = new BookStoreEntities())
                {
                    // Adding to the customer's Book collection attaches the new book and sets its
                    // customer link, so one SaveChanges inserts it with its ID.
                    bookStoreEntities.Customer.FirstOrDefault(aCustomer => aCustomer.ID == selectedCustomer.ID).Book.Add(newBook);
                    bookStoreEntities.SaveChanges();
                    // Books is added to only after the save, so a failed insert never shows a row.
                    Books.Add(newBook);
                }
            }
        }

        // Event handler for updating a Book
        private void ButtonUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (ListViewBooks.SelectedItem != null)
            {
                var selectedBook = ListViewBooks.SelectedItem as Book;
                using (var bookStoreEntities = new BookStoreEntities())
                {
                    var updateableBook = bookStoreEntities.Book.FirstOrDefault(aBook => aBook.ID == selectedBook.ID);
                    // A book no longer in the database is left as it is.
                    if (updateableBook == null)
                        return;
                    updateableBook.Title = TextBoxTitle.Text;
                    updateableBook.Description = TextBoxDescription.Text;
                    updateableBook.Price = decimal.Parse(TextBoxPrice.Text);
                    bookStoreEntities.SaveChanges();

                    // Each lookup finds the same listed book by ID; Price is parsed a second time
                    // from the same text.
                    Books.FirstOrDefault(aBook => aBook.ID == selectedBook.ID).Title = TextBoxTitle.Text;
                    Books.FirstOrDefault(aBook => aBook.ID == selectedBook.ID).Description = TextBoxDescription.Text;
                    Books.FirstOrDefault(aBook => aBook.ID == selectedBook.ID).Price = decimal.Parse(TextBoxPrice.Text);
                }
            }
        }

        // Books declaration as ObservableCollection to automatically update on property changes
        public ObservableCollection<Book> Books { get; private set; }

        // Event handler for the filter changes
        private void ComboBoxCustomerFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every change of customer replaces Books and the DataContext with that customer's
            // list.
            LoadBooks();
        }
    }
}
