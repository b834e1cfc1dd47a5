using System;

namespace PersonnelManagement
{
    [Serializable] // needed in order to be able to serialize the persons
    public sealed class Freelancer : Person, IPromotable
    {
        /// <summary>
        /// Surcharge in percent, added on top of the base salary.
        /// </summary>
        private readonly decimal _percentageRate; // readonly fields can only be initialized in ctors

        public Freelancer(string firstName, string lastName, string address, uint age, decimal hourlyRate)
            : base(firstName, lastName, address, age, hourlyRate)
        {
            _percentageRate = 15.0M;
        }

        public override decimal CalculateSalary()
        {
            decimal salary = base.CalculateSalary();
            // With a base of 4000: 15 / 100 * 4000 + 4000 = 4600.
            return _percentageRate/100M*salary + salary;
        }

        public string Promote()
        {
            return "Chefentwickler";
        }
    }
}
