/*
 * Runs each console exercise as its own process through ConsoleProgram.Run and checks fragments of
 * the printed text. Each test feeds the lines a user would type, or nothing, and most match fixed
 * German or English messages with Assert.Contains. Expected text uses "\n" only, because Run turns
 * every "\r\n" into "\n". The friends test compares the report with MyFriends.xml from the output
 * folder instead of with fixed names.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Exercises.Tests
{
    public class ConsoleProgramTests
    {
        [Fact]
        public void Exercise4AddsTwoComplexNumbersAndCountsThreeInstances()
        {
            string output = ConsoleProgram.Run("Exercise_4", "");

            Assert.Contains("Result of addition: 5 + 11i", output);
            Assert.Contains("Used instances: 3", output);
        }

        [Fact]
        public void ConsoleExampleWritesTheTypedLineToTheLogFile()
        {
            // The program runs in a fresh temporary folder, which the finally block deletes with
            // all its contents.
            string folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                ConsoleProgram.Run("ConsoleExample", "Hallo Welt\n", folder);

                // Path.Combine keeps the folder only when the second part is not rooted: on
                // Windows this reads C:\ConsoleLog.txt itself, elsewhere a file of that literal
                // name inside the temporary folder.
                Assert.Equal("Hallo Welt\n", File.ReadAllText(Path.Combine(folder, "C:\\ConsoleLog.txt")).Replace("\r\n", "\n"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Exercise31SumsOneToThirty()
        {
            // 1 + 2 + … + 30 = 30 · 31 / 2 = 465.
            Assert.Contains("Die Summe aller Zahlen von 1 bis 30 ist: 465", ConsoleProgram.Run("Exercise_3_1", ""));
        }

        [Theory]
        [InlineData("Anna", "Das Wort ist ein Palindrom")]
        [InlineData("Hallo", "Das Wort ist kein Palindrom")]
        [InlineData("", "Das Wort ist kein Palindrom")]
        public void Exercise101ChecksPalindromes(string word, string expected)
        {
            Assert.Contains(expected, ConsoleProgram.Run("Exercise_10_1", word + "\n"));
        }

        [Fact]
        public void Exercise33ListsThePrimesUpToTheLimit()
        {
            string output = ConsoleProgram.Run("Exercise_3_3", "20\n");

            // Assert.Equal compares sequences in order, so the primes must also be printed in
            // ascending order.
            var primes = Regex.Matches(output, @"Primzahl ist: (\d+)").Select(match => int.Parse(match.Groups[1].Value));
            Assert.Equal(new[] { 2, 3, 5, 7, 11, 13, 17, 19 }, primes);
        }

        [Fact]
        public void Exercise33RejectsANonNumber()
        {
            Assert.Contains("Ungültiger Wert eingegeben", ConsoleProgram.Run("Exercise_3_3", "zwanzig\n"));
        }

        [Fact]
        public void Exercise32SumsPastTheIntRange()
        {
            // 100000 · 100001 / 2 = 5000050000, which is more than int.MaxValue (2147483647).
            Assert.Contains("Die Summe von 1 bis 100000 ist: 5000050000", ConsoleProgram.Run("Exercise_3_2", "100000\n"));
        }

        [Fact]
        public void Exercise32RejectsZero()
        {
            Assert.Contains("Der Wert ist ungültig", ConsoleProgram.Run("Exercise_3_2", "0\n"));
        }

        [Fact]
        public void Exercise102CountsTheSymbolsOfAWord()
        {
            // Counting is case-sensitive, so "O" and "o" are counted separately, listed in order
            // of first appearance: O, t, o.
            Assert.Contains("Symbol\tHäufigkeit\nO\t1\nt\t2\no\t1\n", ConsoleProgram.Run("Exercise_10_2", "Otto\n"));
        }

        [Fact]
        public void Exercise103RunsBothProgramsFromTheMenuUntilE()
        {
            // Menu choices 1 and 2 start the two sub-programs, x is an invalid choice that must
            // print the error, and e ends the loop.
            string output = ConsoleProgram.Run("Exercise_10_3", "1\nAnna\n2\nOtto\nx\ne\n");

            Assert.Contains("Das Wort ist ein Palindrom", output);
            Assert.Contains("Symbol\tHäufigkeit\nO\t1\nt\t2\no\t1\n", output);
            Assert.Contains("Falsche Eingabe. Bitte nochmal wiederholen.", output);
        }

        [Fact]
        public void Exercise6MultipliesTwoFractions()
        {
            Assert.Contains("Multiplication of first value: 8/15", ConsoleProgram.Run("Exercise_6", ""));
        }

        [Fact]
        public void Exercise7DequeuesTheFirstFriend()
        {
            string output = ConsoleProgram.Run("Exercise_7", "");

            Assert.Contains("Tim, 20\nTom, 23\nEinen Eintrag löschen...\nDer gelöschte Eintrag ist: Tim, 20\n" +
                            "Restliche Elemente durchgehen:\nTom, 23\nIst die Schlange leer: False\n", output);
        }

        [Fact]
        public void Exercise8ReportsOnTheShippedFriends()
        {
            string output = ConsoleProgram.Run("Exercise_8", "");
            var friends = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "MyFriends.xml")).Root.Elements("Friend").ToList();

            // Three headings split the output into four parts: the Musterstadt list before the
            // first heading, then the friends of over five years, the count and the best friends.
            string[] sections = output.Split(new[] { "Alle Freunde, deren Freundschaft über 5 Jahre beträgt:", "Anzahl der Freunde:", "Alle Freunde, die beste Freunde sind:" }, StringSplitOptions.None);
            Assert.Equal(4, sections.Length);
            foreach (XElement friend in friends)
            {
                string lastName = "LastName: " + friend.Element("LastName").Value + "\n";
                bool livesInMusterstadt = friend.Element("Address").Value.Contains("Musterstadt");
                // 1825 days is 5 · 365 and ignores leap days, measured from the current clock.
                bool fiveYears = (DateTime.Now - DateTime.Parse(friend.Attribute("since").Value)).Days >= 1825;
                // Comparing the flag with Contains checks both ways: matching friends are listed
                // and all others are left out.
                Assert.Equal(livesInMusterstadt, sections[0].Contains(lastName));
                Assert.Equal(fiveYears, sections[1].Contains(lastName));
            }
            Assert.Equal(friends.Count.ToString(), sections[2].Trim());
            // Exactly one best friend is expected, and it is the one named Mustermann.
            Assert.Single(Regex.Matches(sections[3], "FirstName: "));
            Assert.Contains("LastName: Mustermann\n", sections[3]);
        }
    }
}
