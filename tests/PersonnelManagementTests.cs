/*
 * Checks PersonnelManager's salary, promotion, add, remove and file storage rules through
 * PermanentEmployee and Freelancer objects. xUnit builds a new test-class instance for each test,
 * so every test starts with an empty manager. The save test writes to C:\Employees.dat and deletes
 * it afterwards.
 */
using System.IO;
using System.Linq;
using PersonnelManagement;
using Xunit;

namespace Exercises.Tests
{
    public class PersonnelManagementTests
    {
        private readonly PersonnelManager _personnelManager = new PersonnelManager();

        [Fact]
        public void FreelancerEarnsFifteenPercentMoreThanAPermanentEmployee()
        {
            Assert.Equal(4000M, _personnelManager.CalculateSalary(new PermanentEmployee("Max", "Muster", "Weg 1", 30, 20)));
            // 4600 = 4000 · 1.15.
            Assert.Equal(4600M, _personnelManager.CalculateSalary(new Freelancer("Max", "Muster", "Weg 1", 30, 20)));
        }

        [Fact]
        public void EachEmployeeKindHasItsPromotionTitle()
        {
            Assert.Equal("Abteilungsleiter", _personnelManager.Promote(new PermanentEmployee("Max", "Muster", "Weg 1", 30, 20)));
            Assert.Equal("Chefentwickler", _personnelManager.Promote(new Freelancer("Max", "Muster", "Weg 1", 30, 20)));
        }

        [Fact]
        public void AddRefusesAPersonEqualToOneAlreadyHeld()
        {
            Assert.True(_personnelManager.Add(new PermanentEmployee("Max", "Muster", "Weg 1", 30, 20)));

            Assert.False(_personnelManager.Add(new Freelancer("Max", "Muster", "Weg 1", 30, 35)));
            Assert.True(_personnelManager.Add(new Freelancer("Max", "Muster", "Weg 1", 31, 20)));
            // Count() and Assert.Empty work because the manager is enumerable.
            Assert.Equal(2, _personnelManager.Count());
        }

        [Fact]
        public void RemoveTakesOutAnEqualPersonOnce()
        {
            _personnelManager.Add(new PermanentEmployee("Max", "Muster", "Weg 1", 30, 20));

            Assert.True(_personnelManager.Remove(new PermanentEmployee("Max", "Muster", "Weg 1", 30, 20)));
            Assert.False(_personnelManager.Remove(new PermanentEmployee("Max", "Muster", "Weg 1", 30, 20)));
            Assert.Empty(_personnelManager);
        }

        [Fact]
        public void SaveThenLoadGivesTheSamePersonsBack()
        {
            Person[] persons = { new PermanentEmployee("Max", "Muster", "Weg 1", 30, 20), new Freelancer("Erika", "Muster", "Weg 2", 28, 35) };
            try
            {
                _personnelManager.Save(persons);

                Person[] loaded = _personnelManager.Load().ToArray();
                Assert.Equal(persons, loaded);
                // Equality alone ignores the type, so this checks that each person comes back as
                // its own subclass.
                Assert.Equal(persons.Select(p => p.GetType()), loaded.Select(p => p.GetType()));
                Assert.Equal(persons.Select(p => p.CalculateSalary()), loaded.Select(p => p.CalculateSalary()));
            }
            finally
            {
                File.Delete(@"C:\Employees.dat");
            }
        }
    }
}
