using System;
using System.Collections.Generic;
using System.Linq;

namespace Exercise_10_2
{
    class Program
    {
        static void Main(string[] args)
        {
            /* Aufgabe 10.2:
             * Zählen Sie nun die verschiedenen Symbole in einem eingelesenen Wort.
             * Welches Symbol wird am häufigsten verwendet?
             */

            // Interactive Input.
            Console.Write("Bitte geben Sie ein Wort ein: ");
            // The whole line is taken as the word, so spaces and punctuation are counted as
            // symbols too, and upper and lower case letters become separate keys.
            string inputText = Console.ReadLine();

            // Analyse.
            Dictionary<char, uint> charInfoDict = GetCharacterInfo(inputText);

            // Output.
            Console.WriteLine("Symbol\tHäufigkeit");
            // Rows come out in the dictionary's enumeration order, not sorted by count. An empty
            // input yields an empty dictionary, so only the header line prints.
            foreach (KeyValuePair<char, uint> kvp in charInfoDict)
            {
                // The tab keeps the count column aligned, because each key is a single character.
                Console.WriteLine("{0}\t{1}", kvp.Key, kvp.Value);
            }
            // Waits for a key so the console window stays open to show the table.
            Console.ReadKey();
        }

        /// <summary>
        /// Diese Methode analysiert den eingegebenen Text und gibt ein Wörterbuch zurück.
        /// Dieses enthält alle vorhandenen Symbole als Schlüssel sowie deren Vorkommen.
        /// </summary>
        /// <param name="inputText">Eingabetext</param>
        /// <returns>Symbolstatistik aus dem Text</returns>
        static Dictionary<char, uint> GetCharacterInfo(string inputText)
        {
            // Initialisierung.
            Dictionary<char, uint> charInfoDict = new Dictionary<char, uint>();
            
            // Schleifendurchlauf über alle Symbole des Eingabetextes.
            for (int i = 0; i < inputText.Length; i++)
            {
                // Überprüfung, ob das Symbol bereits einmal aufgetreten ist.
                bool isContainingKey = charInfoDict.Keys.Contains(inputText[i]);

                /* Häufigkeitsdatengenerierung.
                 * Es wird je nach Bedarf ein neuer Schlüssel erstellt
                 * oder der Zähler bereits vorhandener Schlüssel erhöht.
                 */
                if (!isContainingKey)
                    charInfoDict.Add(inputText[i], 1);
                else
                    charInfoDict[inputText[i]]++;
            }
            return charInfoDict;
        }
    }
}
