/*
 * Wraps a money amount held as a double in a sealed, serializable type so it can be added,
 * compared and printed as money. Every arithmetic operator returns a new Currency and leaves its
 * operands unchanged. Implicit conversions let plain doubles and ints be used as amounts and let
 * an amount be used as a double, while an explicit cast rounds it to an int. Text formatting and
 * price lookups both go through Game.Economy.
 */
using System;
using Entrepreneur.World;

namespace Entrepreneur
{
    /// <summary>
    /// Strongly typed class representing a money amount.
    /// </summary>
    [Serializable()]
    public sealed class Currency
    {
        /// <summary>
        /// The one stored amount; operators and conversions never change it after construction.
        /// </summary>
        double Curr;

        public Currency(double value)
        {
            Curr = value;
        }


        #region operators

        public override string ToString()
        {
            // The "0.00" format rounds to two decimals and uses the current culture's decimal
            // separator before the sign is appended, e.g. 1234.5 prints as "1234.50" and -3 as
            // "-3.00" before the sign.
            return Curr.ToString("0.00") + Game.Economy.CurrencySign;
        }

        public string ToSignedString()
        {
            string S = this.ToString();
            // Only positive amounts gain a '+'; negatives already start with '-', and zero stays
            // unsigned, e.g. 5 gives "+5.00" before the sign and 0 gives "0.00".
            if (Curr > 0 && S[0] != '+')
                S = '+' + S;
            return S;
        }

        #endregion

        #region more obvious operators

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // The `as` cast yields null for any other type, so comparing with a non-Currency
            // object gives false.
            Currency c = obj as Currency;
            if (c == null)
                return false;

            // Exact double comparison, so amounts reached by different arithmetic can differ in
            // the last bit and compare unequal, e.g. 0.1 + 0.2 against 0.3.
            return (Curr == c.Curr);
        }

        public override int GetHashCode()
        {
            return Curr.GetHashCode();
        }


        public static Currency operator +(Currency c1, Currency c2)
        {
            Currency c = new Currency(c1.Curr + c2.Curr);
            return c;
        }

        public static Currency operator -(Currency c1, Currency c2)
        {
            Currency c = new Currency(c1.Curr - c2.Curr);
            return c;
        }

        public static Currency operator *(Currency c1, Currency c2)
        {
            Currency c = new Currency(c1.Curr * c2.Curr);
            return c;
        }

        /// <summary>
        /// Division follows double rules and never throws: a nonzero amount divided by zero gives
        /// infinity, and zero divided by zero gives NaN.
        /// </summary>
        public static Currency operator /(Currency c1, Currency c2)
        {
            Currency c = new Currency(c1.Curr / c2.Curr);
            return c;
        }

        public static bool operator ==(Currency c1, Currency c2)
        {
            // ReferenceEquals is used instead of == so the null checks don't call this operator
            // again; the same instance, or two nulls, count as equal.
            if (System.Object.ReferenceEquals(c1, c2))
                return true;

            // Exactly one null operand means unequal.
            if (System.Object.ReferenceEquals(c1, null) || System.Object.ReferenceEquals(c2, null))
                return false;

            return (c1.Curr == c2.Curr);
        }

        /// <summary>
        /// Mirrors the == operator case by case, so != is always its exact negation.
        /// </summary>
        public static bool operator !=(Currency c1, Currency c2)
        {
            if (System.Object.ReferenceEquals(c1, c2))
                return false;

            if (System.Object.ReferenceEquals(c1, null) || System.Object.ReferenceEquals(c2, null))
                return true;

            return (c1.Curr != c2.Curr);
        }

        public static bool operator <(Currency c1, Currency c2)
        {
            return (c1.Curr < c2.Curr);
        }

        public static bool operator >(Currency c1, Currency c2)
        {
            return (c1.Curr > c2.Curr);
        }

        public static bool operator <=(Currency c1, Currency c2)
        {
            return (c1.Curr <= c2.Curr);
        }

        public static bool operator >=(Currency c1, Currency c2)
        {
            return (c1.Curr >= c2.Curr);
        }

        #endregion

        #region cast operators

        /// <summary>
        /// Lets an amount go wherever a double is expected, e.g. `double d = price;`.
        /// </summary>
        public static implicit operator double(Currency c)
        {
            return c.Curr;
        }

        /// <summary>
        /// Lets literals become amounts, e.g. `Currency total = 0;`.
        /// </summary>
        public static implicit operator Currency(double c)
        {
            return new Currency(c);
        }

        public static implicit operator Currency(System.Int32 i)
        {
            return new Currency(i);
        }

        public static explicit operator int(Currency c)
        {
            // Math.Round without a mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            return (int)Math.Round(c.Curr);
        }
        #endregion

        #region helper methods

        /// <summary>
        /// Both overloads hand the lookup to Game.Economy; the second one also names the market.
        /// </summary>
        public static Currency GetPrice(String item)
        {
            return Game.Economy.GetPrice(item);
        }

        public static Currency GetPrice(MarketPlaceEnum market, String item)
        {
            return Game.Economy.GetPrice(market, item);
        }

        #endregion
    }
}
