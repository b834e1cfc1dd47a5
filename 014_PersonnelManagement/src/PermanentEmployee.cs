/*
 * Person subtype that keeps the base weekly salary of hours per week times days per week times
 * hourly rate, and answers Promote with a fixed title.
 */
using System;

namespace PersonnelManagement
{
    /// <summary>
    /// Also a known type in PersonnelManager.CreateSerializer.
    /// </summary>
    [Serializable]
    public sealed class PermanentEmployee : Person, IPromotable
    {
        public PermanentEmployee(string firstName, string lastName, string address, uint age, decimal hourlyRate)
            :base(firstName, lastName, address, age, hourlyRate)
        {
       
        }

        public string Promote()
        {
            return "Abteilungsleiter";
        }
    }
}
