/*
 * Shows the customers in a list and keeps an ObservableCollection and the database in step as
 * customers are added, renamed or deleted. Each handler opens a short-lived BookStoreEntities,
 * finds the entity by ID in that context and saves it. The collection bound as DataContext is
 * changed alongside, so the view reflects the edit without reloading.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Exercise_12
{
    /// <summary>
    /// Interaction logic for CustomerView.xaml
    /// </summary>
    public partial class CustomerView : UserControl
    {
        public CustomerView()
        {
            InitializeComponent();
            // Load customers
            LoadCustomers();
        }

        private void LoadCustomers()
        {
            using (var bookStoreEntities = new BookStoreEntities())
            {
                // ToList materialises all customers while the context is open, and the collection
                // then outlives the context that loaded it.
                Customers = new ObservableCollection<Customer>(bookStoreEntities.Customer.ToList());
                this.DataContext = Customers;
            }
        }

        // Customers declaration as ObservableCollection to automatically update on property changes
        public ObservableCollection<Customer> Customers { get; private set; }

        // Event handler for adding a new customer
        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            var newCustomer = new Customer()
            {
                FirstName = TextBoxFirstName.Text,
                LastName = TextBoxLastName.Text
            };
            Customers.Add(newCustomer);
            using (var bookStoreEntities = new BookStoreEntities())
            {
                // The instance already held by Customers is the one attached and saved, so the
                // list entry and the stored row share one object.
                bookStoreEntities.Customer.AddObject(newCustomer);
                bookStoreEntities.SaveChanges();
            }
        }

        // Event handler for updating a customer
        private void ButtonUpdate_Click(object sender, RoutedEventArgs e)
        {
            if (ListViewCustomers.SelectedItem != null)
            {
                var selectedCustomer = ListViewCustomers.SelectedItem as Customer;
                using (var bookStoreEntities = new BookStoreEntities())
                {
                    // The stored row is looked up by the selected item's ID because the list item
                    // was loaded by an earlier context that is already disposed.
                    var updateableCustomer = bookStoreEntities.Customer.FirstOrDefault(aCustomer => aCustomer.ID == selectedCustomer.ID);
                    // A customer no longer in the database is left as it is.
                    if (updateableCustomer == null)
                        return;
                    updateableCustomer.FirstName = TextBoxFirstName.Text;
                    updateableCustomer.LastName = TextBoxLastName.Text;
                    // The list entry with the same ID gets the new names too, and its property
                    // change events refresh the list view.
                    Customers.FirstOrDefault(aCustomer => aCustomer.ID == updateableCustomer.ID).FirstName = TextBoxFirstName.Text;
                    Customers.FirstOrDefault(aCustomer => aCustomer.ID == updateableCustomer.ID).LastName = TextBoxLastName.Text;
                    bookStoreEntities.SaveChanges();
                }
            }
        }

        // Event handler for deleting a Customer
        private void MenuItemDelete_Click(object sender, RoutedEventArgs e)
        {
            if (ListViewCustomers.SelectedItem != null)
            {
                 var selectedCustomer = ListViewCustomers.SelectedItem as Customer;
                 Customers.Remove(selectedCustomer);
                using (var bookStoreEntities = new BookStoreEntities())
                {
                    var deletableCustomer = bookStoreEntities.Customer.FirstOrDefault(aCustomer => aCustomer.ID == selectedCustomer.ID);
                    if (deletableCustomer != null)
                    {
                        // ToList copies the books first, because DeleteObject removes each book
                        // from deletableCustomer.Book and would otherwise change the collection
                        // during the loop. With lazy loading on, reading Book here fetches the
                        // books.
                        foreach(var aBook in deletableCustomer.Book.ToList())
                        {
                            bookStoreEntities.Book.DeleteObject(aBook);
                            bookStoreEntities.SaveChanges();
                        }
                        // The customer is deleted only after all its books, since FK_Book_Customer
                        // gives every Book exactly one Customer.
                        bookStoreEntities.Customer.DeleteObject(deletableCustomer);
                        bookStoreEntities.SaveChanges();
                    }
                }
            }
        }
    }
}
