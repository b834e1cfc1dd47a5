/*
 * Holds an in-memory list of persons without duplicates by Person.Equals and exposes it through a
 * hand-written enumerator. Salary and promotion calls delegate to the person or promotable passed
 * in. Save and Load do not touch the in-memory list. Save writes the given sequence as an
 * ArrayList through a DataContractSerializer to a fixed file, and Load reads that file back and
 * casts each element to Person, leaving the caller to add the results. Every concrete Person
 * subtype to be written must appear among the serializer's known types.
 */
using System;
using System.IO;
using System.Linq; // needed to query on IEnumerable
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PersonnelManagement
{
    public class PersonnelManager:IEnumerable<Person>
    {
        private class PersonEnumerator:IEnumerator<Person>
        {
            private readonly List<Person> _persons;
            /// <summary>
            /// Starting at -1 means MoveNext must be called once before Current points at index 0.
            /// </summary>
            private int _position = -1;

            internal PersonEnumerator(List<Person> persons)
            {
                // The enumerator reads the manager's live list by index rather than a copy.
                _persons = persons;
            }

            public Person Current
            {
                get
                {
                    // Once MoveNext has returned false, _position is at least Count, so Current
                    // yields null instead of indexing past the end.
                    if (_position < _persons.Count) return _persons[_position];
                    return null;
                }
            }

            public void Dispose()
            {
               // nothing to do here 
            }

            object IEnumerator.Current
            {
                get
                {
                    if (_position < _persons.Count) return _persons[_position];
                    return null;
                }
            }

            public bool MoveNext()
            {
                _position++;
                // Example: with two persons, MoveNext returns true at positions 0 and 1 and false
                // at 2.
                return _position < _persons.Count;
            }

            public void Reset()
            {
                _position = -1;
            }
        }

        private List<Person> _persons;

        public PersonnelManager()
        {
            _persons = new List<Person>();
        }

        public decimal CalculateSalary(Person person)
        {
            return person.CalculateSalary();
        }

        // "Wahrheit einer Programmiersprache" -> Liskovsche Substitution, Ersetzbarkeit
        public string Promote(IPromotable promotable)
        {
            return promotable.Promote();
        }

        public bool Add(Person person)
        {
            // return value: true, if person was added to the List
            if (!_persons.Contains(person))
            {
                _persons.Add(person);
                return true;
            }
            return false;
        }

        public bool Remove(Person person)
        {
            // List.Remove returns false when no equal person is held.
            return _persons.Remove(person);
        }

        public IEnumerator<Person> GetEnumerator()
        {
            return new PersonEnumerator(_persons);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new PersonEnumerator(_persons);
        }

        private static DataContractSerializer CreateSerializer()
        {
            // The root type is ArrayList, so the known-types array is what lets the concrete
            // PermanentEmployee and Freelancer elements be written and read.
            return new DataContractSerializer(typeof(ArrayList), new[] { typeof(PermanentEmployee), typeof(Freelancer) });
        }

        public void Save(IEnumerable<Person> persons)
        {
            // FileMode.Create truncates an existing file, so each save fully replaces the previous
            // contents.
            using (var fs = new FileStream(@"C:\Employees.dat", FileMode.Create, FileAccess.Write))
            {
                var serializer = CreateSerializer();
                // The sequence is copied into an ArrayList to match the root type given to the
                // serializer.
                serializer.WriteObject(fs, new ArrayList(persons.ToList()));
                fs.Flush();
                fs.Close();
            }
        }

        public IEnumerable<Person> Load()
        {

            // When there is no file yet, an empty list is returned, so a first start shows no
            // employees.
            if (!File.Exists(@"C:\Employees.dat")) return new List<Person>();

            using (var fs = new FileStream(@"C:\Employees.dat", FileMode.Open, FileAccess.Read))
            {
                var serializer = CreateSerializer();
                // The file is expected to hold an ArrayList root, and each element is then cast to
                // Person.
                var storedPersons = (ArrayList) serializer.ReadObject(fs);
                var persons = new List<Person>();
                foreach (var p in storedPersons)
                    persons.Add((Person) p);
                return persons;
            }
        }
    }
}
