/*
 * Represents a complex number; Add returns a new instance rather than changing either operand, and
 * every constructor call, including Add's results, increments one static counter shared by the
 * whole class.
 */
namespace Exercise_4
{
    public class Complex
    {
        private double _real;

        private double _imaginary;

        public Complex(double real, double imaginary)
        {
            this._real = real;
            this._imaginary = imaginary;
            Complex.InstanceCounter++;
        }

        public Complex Add(Complex complex)
            => new Complex(this._real + complex._real, this._imaginary + complex._imaginary);

        public override string ToString() => string.Format("{0} + {1}i", this._real, this._imaginary);

        public static uint InstanceCounter { get; private set; }
    }
}
