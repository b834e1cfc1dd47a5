/*
 * Runs a console menu loop that reads a choice, starts either a palindrome check or a
 * per-character frequency count on one entered word, and repeats until "e" is entered. Each option
 * reads its own word, passes it to a helper that returns a bool or a dictionary, and prints the
 * result in German.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Exercise_10_3
{
    class Program
    {
        static void Main(string[] args)
        {
            string choice;

            do
            {
                ShowMenu();
                // The end of input counts as "e", so the menu does not loop on it.
                choice = Console.ReadLine() ?? "e";
                Console.WriteLine();

                // Choices are matched exactly, so input such as "E" or "1 " falls to the default
                // branch and the menu is shown again.
                switch (choice)
                {
                    case "1":
                        RunPalindrom();
                        break;
                    case "2":
                        RunCharacterCounter();
                        break;
                    case "e":
                        break;
                    default:
                        Console.WriteLine("Falsche Eingabe. Bitte nochmal wiederholen.");
                        Console.WriteLine();
                        break;
                }

            } while (choice != "e");
        }

        static void ShowMenu()
        {
            Console.WriteLine("Welches Programm soll gestartet werden?");
            Console.WriteLine("Palindrom - 1");
            Console.WriteLine("Häufigkeit zählen - 2");
            Console.WriteLine("Beenden - e");
            Console.Write("Eingabe: ");
        }

        static void RunPalindrom()
        {
            Console.Write("Bitte geben Sie ein Wort ein: ");

            string wordToCheck = Console.ReadLine();

            if (IsPalindrom(wordToCheck))
            {
                Console.WriteLine("Das Wort ist ein Palindrom");
            }
            else
            {
                Console.WriteLine("Das Wort ist kein Palindrom");
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Returns false for null or empty input, so an empty line is reported as not a palindrome.
        /// </summary>
        static bool IsPalindrom(string inputText)
        {
            if (String.IsNullOrEmpty(inputText))
                return false;

            // Lowercasing makes the check case-insensitive, so "Anna" becomes "anna" and passes.
            inputText = inputText.ToLower();

            // j walks forward from the start while i walks backward from the end. For "anna"
            // (length 4), the pairs (0,3), (1,2) and (2,1) are compared, all are equal, and the
            // method returns true.
            for (int i = inputText.Length - 1, j = 0; j <= inputText.Length / 2; i--, j++)
            {
                if (inputText[j] != inputText[i])
                    return false;
            }

            return true;
        }

        static void RunCharacterCounter()
        {
            Console.Write("Bitte geben Sie ein Wort ein: ");

            string wordToCheck = Console.ReadLine();

            Dictionary<char, uint> characterInfo = GetCharacterInfo(wordToCheck);

            Console.WriteLine("Symbol\tHäufigkeit");
            foreach (KeyValuePair<char, uint> entry in characterInfo)
            {
                Console.WriteLine("{0}\t{1}", entry.Key, entry.Value);
            }

            Console.WriteLine();
        }

        /// <summary>
        /// Counts each character case-sensitively, including spaces and punctuation, so "Otto"
        /// gives O:1, t:2, o:1.
        /// </summary>
        static Dictionary<char, uint> GetCharacterInfo(string inputText)
        {
            Dictionary<char, uint> result = new Dictionary<char, uint>();

            for (int i = 0; i < inputText.Length; i++)
            {
                // The first occurrence of a character adds it with a count of 1, and each later
                // occurrence increments that count.
                if (!result.Keys.Contains(inputText[i]))
                {
                    result.Add(inputText[i], 1);
                }
                else
                {
                    result[inputText[i]]++;
                }
            }

            return result;
        }
    }
}
