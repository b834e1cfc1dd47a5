/*
 * Multiplies 2/3 by 4/5 part by part and prints the result, 8/15, from the event handler. The
 * handler must be attached before Calculate runs, or nothing prints.
 */
using System;

namespace Exercise_6
{
    class Program
    {
        static void Main(string[] args)
        {
            Fraction<int> firstFraction = new Fraction<int>(2, 3);
            Fraction<int> secondFraction = new Fraction<int>(4, 5);

            firstFraction.CalculationFinished += result => Console.WriteLine("Multiplication of first value: {0}", result);
            firstFraction.Calculate((firstValue, secondValue) =>
                          new Fraction<int>(firstValue.Numerator * secondValue.Numerator, firstValue.Denominator * secondValue.Denominator), secondFraction);

            // Keeps the console window open until a key is pressed.
            Console.ReadKey();
        }
    }
}
