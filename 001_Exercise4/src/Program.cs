/*
 * Builds two complex numbers, prints them and their sum, then reports how many instances have been
 * constructed.
 */
namespace Exercise_4
{
    using System;

    internal class Program
    {
        private static void Main(string[] args)
        {
            Complex first = new Complex(2, 4);
            Complex second = new Complex(3, 7);
            Console.WriteLine($"First: {first}");
            Console.WriteLine($"Second: {second}");
            Complex result = first.Add(second);
            Console.WriteLine($"Result of addition: {result}");
            // Prints 3: the two operands plus the object Add created for the sum.
            Console.WriteLine($"Used instances: {Complex.InstanceCounter}");
            Console.ReadKey();
        }
    }
}
