/*
 * Loads MyFriends.xml from the running assembly's directory, builds one Friend per Friend element,
 * then prints two filtered lists, a count and the longest friendship. Each element needs
 * FirstName, LastName, Age, Address and Gender children and a since attribute. A missing one
 * throws NullReferenceException, and an unparsable Age or since throws FormatException. Friendship
 * is measured against the clock at load time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Exercise_8
{
    class Program
    {
        static void Main(string[] args)
        {
            string path = Assembly.GetExecutingAssembly().Location;
            string root = Path.GetDirectoryName(path);
            string filePath = Path.Combine(root, "MyFriends.xml");

            XDocument doc = XDocument.Load(filePath);

            List<Friend> friends = new List<Friend>();
            var friendElements = doc.Element("Friends").Elements("Friend");
           
            foreach (XElement f in friendElements)
            {
                Friend aFriend = new Friend();
                aFriend.FirstName = f.Element("FirstName").Value;
                aFriend.LastName = f.Element("LastName").Value;
                aFriend.Age = ushort.Parse(f.Element("Age").Value);
                aFriend.Address = f.Element("Address").Value;
                // Any Gender text other than male, in any letter case, becomes Female.
                aFriend.Gender = f.Element("Gender").Value.ToUpper().Equals("MALE") ? Gender.Male : Gender.Female;
                aFriend.Friendship = DateTime.Now.Subtract(DateTime.Parse(f.Attribute("since").Value));

                friends.Add(aFriend);
            }


            //Ausgabe
            Console.WriteLine("Alle Freunde, deren Wohnort Musterstadt ist:");
            foreach (Friend aFriend in friends.Where(candidate => candidate.Address.Contains("Musterstadt")))
            {
                Console.WriteLine(aFriend);
            }
            
            Console.WriteLine("Alle Freunde, deren Freundschaft über 5 Jahre beträgt:");
            // 1825 days is 5 × 365, so leap days put this cutoff slightly under five calendar
            // years.
            foreach (Friend aFriend in friends.Where(candidate => candidate.Friendship.Days >=1825))
            {
                Console.WriteLine(aFriend);
            }
            
            Console.WriteLine("Anzahl der Freunde:");
            Console.WriteLine(friends.Count);

            Console.WriteLine();

            Console.WriteLine("Alle Freunde, die beste Freunde sind:");
            // Max is recomputed for every candidate, and only the first friend with the longest
            // friendship is printed. On an empty list, FirstOrDefault yields null and an empty
            // line is written.
            Console.WriteLine(friends.Where(friend => friend.Friendship.Equals(friends.Max(candidate => candidate.Friendship))).FirstOrDefault());




            Console.ReadKey();
        }
    }
}
