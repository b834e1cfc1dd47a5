/*
 * Checks that Calculator applies each operation object to two integer operands, including the
 * zero-divisor case.
 */
using SimpleCalculator;
using Xunit;

namespace Exercises.Tests
{
    public class SimpleCalculatorTests
    {
        private readonly Calculator _calculator = new Calculator();

        [Fact]
        public void CalculatesTheFourOperations()
        {
            Assert.Equal(9, _calculator.Calculate(new Addition(), 7, 2));
            Assert.Equal(5, _calculator.Calculate(new Subtraction(), 7, 2));
            Assert.Equal(14, _calculator.Calculate(new Multiplication(), 7, 2));
            // 7 / 2 truncates to 3.
            Assert.Equal(3, _calculator.Calculate(new Division(), 7, 2));
        }

        [Fact]
        public void DivisionByZeroGivesZero()
        {
            // Division by zero is expected to return 0 instead of throwing.
            Assert.Equal(0, _calculator.Calculate(new Division(), 7, 0));
        }
    }
}
