using System;

namespace Exercise_10_1
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Bitte geben Sie ein Wort ein: ");
            // ReadLine returns null at end of input; IsPalindrom treats that as not matching.
            string word = Console.ReadLine();

            if (IsPalindrom(word))
                Console.WriteLine("Das Wort ist ein Palindrom");
            else
                Console.WriteLine("Das Wort ist kein Palindrom");

            // Keeps the console window open until a key is pressed.
            Console.ReadKey();
        }

        //Metode um zu testen ob es ein Palindrom ist
        private static bool IsPalindrom(string inputText)
        {
            // Wenn der Inhalt leer ist gib false
            if (string.IsNullOrEmpty(inputText))
                return false;

            // Wandle in Kleinbuchstaben
            inputText = inputText.ToLower();

            // Durchlaufe einen StringZeiger ( To) und einen (back) und überprüfe, ob die
            // Charakter an jedem Ende des Zeigers übereinstimmen
            int back = inputText.Length - 1;
            // The loop runs while to is at most Length / 2, so the middle is passed. For "abba",
            // to runs 0 to 2 and the last check repeats the pair 2 and 1, which stays in range.
            int to = 0;

            // Länge halbieren
            while (to <= inputText.Length / 2)
            {
                // Eine nicht übereinstimmung bedeutet es ist kein Palindrom
                if (inputText[to] != inputText[back])
                    return false;

                //Schritt eins nach "innen" und wiederhole
                back--;
                to++;
            }

            // Wenn die Funktion bis hier kommt, müssen alle Prüfungenm übereinstimmen
            return true;
        }
    }
}
