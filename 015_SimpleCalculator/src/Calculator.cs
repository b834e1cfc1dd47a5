/*
 * Performs integer arithmetic on two operands by handing them to an interchangeable ICalculatable
 * operation; Calculator keeps no state and only forwards the call.
 */
namespace SimpleCalculator
{
    class Calculator
    {
        internal int Calculate(ICalculatable calculationDefinition, int firstValue, int secondValue)
        {
            return calculationDefinition.Calculate(firstValue, secondValue);
        }
    }

    class Addition : ICalculatable
    {
        public int Calculate(int firstValue, int secondValue)
        {
            return firstValue + secondValue;
        } 
    }

    class Subtraction : ICalculatable
    {
        public int Calculate(int firstValue, int secondValue)
        {
            return firstValue - secondValue;
        }
    }

    class Multiplication : ICalculatable
    {
        public int Calculate(int firstValue, int secondValue)
        {
            return firstValue * secondValue;
        }
    }

    class Division : ICalculatable
    {
        public int Calculate(int firstValue, int secondValue)
        {
            // A zero divisor gives 0 instead of throwing; otherwise integer division truncates
            // toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3.
            return secondValue == 0 ? 0 : firstValue / secondValue;
        }
    }

    interface ICalculatable
    {
        int Calculate(int firstValue, int secondValue);
    }
}
