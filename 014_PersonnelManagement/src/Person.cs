using System;

namespace PersonnelManagement
{
    /// <summary>
    /// Abstract base for both employee kinds. Subtypes must also be listed as known types in
    /// PersonnelManager.CreateSerializer, or they cannot be saved.
    /// </summary>
    [Serializable] // needed in order to be able to serialize the persons
    public abstract class Person
    {
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public uint Age { get; private set; }
        public string Address { get; private set; }
        public decimal HourlyRate { get; private set; }
        protected int _daysPerWeek = 5;
        protected int _hoursPerWeek = 40;

        protected Person(string firstName, string lastName, string address, uint age, decimal hourlyRate)
        {
            FirstName = firstName;
            LastName = lastName;
            Address = address;
            Age = age;
            HourlyRate = hourlyRate;
        }

        public virtual decimal CalculateSalary()
        {
            // Plain product with no surcharge. For example, a rate of 20 gives 40 * 5 * 20 = 4000.
            return _hoursPerWeek*_daysPerWeek * HourlyRate;
        }


        /// <summary>
        /// Identity is last name, first name, age and address. Hourly rate and concrete type are
        /// ignored, so Add treats such persons as duplicates.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Person;
            if (other == null) return false;
            return LastName.Equals(other.LastName) && FirstName.Equals(other.FirstName) && Age == other.Age &&
                   Address.Equals(other.Address);
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}", LastName, FirstName); // our implementation
        }
    }
}
