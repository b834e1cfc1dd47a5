/*
 * Reads a whole number from the console, rejects anything that is not an int of at least 1, and
 * otherwise prints the sum of 1 through that number.
 */
using System;

namespace Exercise_3_2
{
    class Program
    {
        static void Main(string[] args)
        {
            string value ;
            int number;
            long result = 0;
            long i;
            
            Console.Write("Bitte geben Sie eine Zahl ein: ");
            value = Console.ReadLine();

            // Failed parses and values below 1 both land here, so the summing branch only ever
            // sees n of 1 or more.
            if (!int.TryParse(value, out number) || number < 1)
            {
                Console.WriteLine("Der Wert ist ungültig");
            }
            else
            {
                if (number == 1)
                {
                    result = 1;
                }
                else
                {
                    // A long holds the sum and the counter even for n = int.MaxValue.
                    for (i = 1; i <= number; i++)
                    {
                        // For n = 4 this adds 1, 2, 3 and 4, giving 10.
                        result += i;
                    }
                }

                Console.WriteLine("Die Summe von 1 bis {0} ist: {1}", number, result);
                // Invalid input skips this pause and the program exits at once.
                Console.ReadKey();
            }
        }
    }
}
