/*
 * Holds a generic fraction of two values, compares fractions by their parts, and applies a
 * caller-supplied operation to itself and a second fraction. Calculate passes this instance as the
 * first operand and hands the new fraction to CalculationFinished subscribers. If no handler is
 * attached, the result is discarded.
 */
using System;

namespace Exercise_6
{
    public delegate Fraction<T> CalculationDefinition<T>(Fraction<T> first, Fraction<T> second)
        where T: IComparable;

    public class Fraction<T>
        where T: IComparable
    {
        private Action<Fraction<T>> calculationFinished;

        public event Action<Fraction<T>> CalculationFinished
        {
            add { this.calculationFinished += value; }
            remove { this.calculationFinished -= value; }
        }

        public Fraction(T numerator, T denominator)
        {
            this.Numerator = numerator;
            this.Denominator = denominator;
        }

        public T Numerator { get; private set; }

        public T Denominator { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}/{1}", this.Numerator, this.Denominator);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Fraction<T>))
            {
                return false;
            }

            Fraction<T> other = obj as Fraction<T>;

            // Compares numerators and denominators directly without reducing, so 1/2 and 2/4 are
            // not equal.
            return other.Numerator.Equals(this.Numerator) &&
                   other.Denominator.Equals(this.Denominator);
        }

        public void Calculate(CalculationDefinition<T> calculationDefinition, Fraction<T> fraction)
        {
            Fraction<T> callback = calculationDefinition.Invoke(this, fraction);

            // Invoking an unsubscribed (null) delegate would throw NullReferenceException.
            if (this.calculationFinished != null)
            {
                this.calculationFinished(callback);
            }
        }
    }
}
