/*
 * Holds one friend's personal data and renders it as labelled lines, showing the friendship length
 * in whole years.
 */
using System;

namespace Exercise_8
{
    public enum Gender
    {
        Male = 1,
        Female,
    }

    public class Friend
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public UInt16 Age { get; set; }
        public TimeSpan Friendship { get; set; }
        public Gender Gender { get; set; }
        public string Address { get; set; }

        public override string ToString()
        {
            // Days / 365 is integer division that ignores leap days, so 729 days prints 1 and 730
            // prints 2.
            return String.Format("FirstName: {0}\r\nLastName: {1}\r\nAge: {2}\r\nFriendship: {3}\r\nGender: {4}\r\nAddress: {5}\r\n", FirstName, LastName, Age, (Friendship.Days / 365).ToString(), this.Gender.ToString(), Address);
        }
    }
}
