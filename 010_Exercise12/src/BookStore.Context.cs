/*
 * Sets up the BookStoreEntities context that the views open for each operation. It declares the
 * one-Customer-to-many-Books relationship that the entity classes navigate, and exposes the Book
 * and Customer entity sets.
 */
using System.Data.Objects;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
using Exercise_12;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("BookStoreModel", "FK_Book_Customer", "Customer", RelationshipMultiplicity.One, typeof(Customer), "Book", RelationshipMultiplicity.Many, typeof(Book))]

namespace Exercise_12 {
    public partial class BookStoreEntities : ObjectContext {
        public BookStoreEntities()
            : base("name=BookStoreEntities", "BookStoreEntities") {
            // Each constructor turns lazy loading on, which lets code such as
            // customer.Book.ToList() fetch related rows on first access while the context is still
            // open.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public BookStoreEntities(string connectionString)
            : base(connectionString, "BookStoreEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public BookStoreEntities(EntityConnection connection)
            : base(connection, "BookStoreEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public ObjectSet<Book> Book {
            get {
                // The set is created on first access and reused for the rest of this context's
                // life.
                if ((_Book == null)) {
                    _Book = base.CreateObjectSet<Book>("Book");
                }
                return _Book;
            }
        }
        private ObjectSet<Book> _Book;
        public ObjectSet<Customer> Customer {
            get {
                if ((_Customer == null)) {
                    _Customer = base.CreateObjectSet<Customer>("Customer");
                }
                return _Customer;
            }
        }
        private ObjectSet<Customer> _Customer;
        public void AddToBook(Book book) {
            // Adds the book through the entity set name, so it is inserted as a new row on the
            // next SaveChanges.
            base.AddObject("Book", book);
        }
        public void AddToCustomer(Customer customer) {
            base.AddObject("Customer", customer);
        }
    }
}
