/*
 * Adds the integers 1 through 30 in a loop, prints the total, then waits for a keypress.
 */
using System;

namespace Exercise_3_1
{
    class Program
    {
        static void Main(string[] args)
        {
            int summe = 0;
            // The bound is inclusive, so the sum is 1+2+…+30 = 465.
            for (int n = 1; n <= 30; n+=1)
            {
                summe+=n;
            }
            Console.WriteLine("Die Summe aller Zahlen von 1 bis 30 ist: " + summe);

            Console.ReadKey();
        }
    }
}
