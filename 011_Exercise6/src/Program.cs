using System;

namespace Exercise_6
{
    class Program
    {
        static void Main(string[] args)
        {
            Fraction<int> fr2 = new Fraction<int>(2, 3);
            Fraction<int> fr3 = new Fraction<int>(4, 5);

            // Subscribe before calling Calculate: the event fires synchronously inside it, so a
            // later handler would never print anything.
            fr2.CalculationFinished += x => Console.WriteLine("Multiplication of first value: {0}", x.ToString());
            // With 2/3 and 4/5 this gives 8/15, which the handler prints.
            fr2.Calculate((firstValue, secondValue) =>
                          new Fraction<int>(firstValue.Numerator * secondValue.Numerator, fr2.Denominator * secondValue.Denominator), fr3);

            Console.ReadKey();
        }
    }
}
