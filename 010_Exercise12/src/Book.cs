/*
 * Defines the Book entity of BookStoreModel, with key ID, required Title and Description, a Price
 * and a link to one Customer. Each scalar setter wraps the store in ReportPropertyChanging and
 * ReportPropertyChanged, so the context's change tracking and PropertyChanged listeners see the
 * edit. The Customer link has no backing field and is resolved through the RelationshipManager on
 * each access, using the FK_Book_Customer relationship declared on the assembly in
 * BookStore.Context.cs.
 */
namespace Exercise_12 {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BookStoreModel", Name="Book")]

    public partial class Book : EntityObject {
        /// <summary>
        /// Builds a detached Book with every non-nullable scalar set, for example CreateBook(5,
        /// "A", "B", 9.50m) gives ID 5 and Price 9.50, while Customer is left unset.
        /// </summary>
        public static Book CreateBook(int id, string title, string description, decimal price) {
            Book book = new Book();
            book.ID = id;
            book.Title = title;
            book.Description = description;
            book.Price = price;
            return book;
        }

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID {
            get {
                return _ID;
            }
            set {
                // Change events fire only when the key actually differs, so assigning the same ID
                // leaves the tracked state untouched.
                if ((_ID != value)) {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID = default(int);
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Title {
            get {
                return _Title;
            }
            set {
                this.ReportPropertyChanging("Title");
                // Passing false marks the value as non-nullable, so SetValidValue throws on a null
                // title instead of storing it; Description follows the same rule.
                this._Title = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Title");
            }
        }
        private string _Title = default(string);
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Description {
            get {
                return _Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description = default(string);
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal Price {
            get {
                return _Price;
            }
            set {
                this.ReportPropertyChanging("Price");
                // Unlike ID, Price and the string setters report a change even when the new value
                // equals the old one.
                this._Price = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Price");
            }
        }
        private decimal _Price = default(decimal);
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BookStoreModel", "FK_Book_Customer", "Customer")]
        [SoapIgnore()]
        [XmlIgnore()]
        public Customer Customer {
            get {
                // Each read and write goes through the FK_Book_Customer reference held by the
                // RelationshipManager, with this book in the Book role and the target in the
                // Customer role.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("BookStoreModel.FK_Book_Customer", "Customer").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("BookStoreModel.FK_Book_Customer", "Customer").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Customer> CustomerReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Customer>("BookStoreModel.FK_Book_Customer", "Customer");
            }
            set {
                // A null assignment is ignored and the current reference stays in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Customer>("BookStoreModel.FK_Book_Customer", "Customer", value);
                }
            }
        }
    }
}
