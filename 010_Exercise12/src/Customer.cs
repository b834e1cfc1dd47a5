/*
 * Defines the Customer entity of BookStoreModel, with key ID, required FirstName and LastName, and
 * the books on the Many side of FK_Book_Customer. Scalar setters report changes around each store,
 * so tracking and bound views notice edits. Book has no backing field and is resolved from the
 * RelationshipManager on each access.
 */
namespace Exercise_12 {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BookStoreModel", Name="Customer")]

    public partial class Customer : EntityObject {
        /// <summary>
        /// Builds a detached customer with all required scalars set, for example CreateCustomer(3,
        /// "A", "B") gives ID 3 and no books.
        /// </summary>
        public static Customer CreateCustomer(int id, string firstName, string lastName) {
            Customer customer = new Customer();
            customer.ID = id;
            customer.FirstName = firstName;
            customer.LastName = lastName;
            return customer;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                // Change events fire only when the key differs, so assigning the same ID again
                // does nothing.
                if ((_ID != value)) {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID = default(int);

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string FirstName {
            get {
                return _FirstName;
            }
            set {
                this.ReportPropertyChanging("FirstName");
                // The false argument rejects null, so SetValidValue throws rather than storing a
                // null first name; LastName behaves the same way.
                this._FirstName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FirstName");
            }
        }
        private string _FirstName = default(string);

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LastName {
            get {
                return _LastName;
            }
            set {
                this.ReportPropertyChanging("LastName");
                this._LastName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LastName");
            }
        }
        private string _LastName = default(string);

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BookStoreModel", "FK_Book_Customer", "Book")]
        public EntityCollection<Book> Book {
            get {
                // Returns the live related collection for this customer's Book role, so adding a
                // book to it, as BookView does, links that book to this customer.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Book>("BookStoreModel.FK_Book_Customer", "Book");
            }
            set {
                // Null assignments are ignored, leaving the current collection in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Book>("BookStoreModel.FK_Book_Customer", "Book", value);
                }
            }
        }
    }
}
