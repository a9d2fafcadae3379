using System;

namespace Entrepreneur.World
{
    /// <summary>
    /// A personality or company culture profile: a value 0-4 for each trait of Characteristics.
    /// </summary>
    [Serializable()]
    public class Characteristic
    {
        /// <summary>
        /// One slot per Characteristics value. The indexer subtracts one, so the enum values must
        /// run from 1 without gaps.
        /// </summary>
        private byte[] Values;

        public Characteristic()
        {
            Values = new byte[Enum.GetValues(typeof(Characteristics)).Length];
            for (int i = 0; i < Values.Length; i++)
                Values[i] = (byte)Rnd.Next(4);
        }

        public byte this[Characteristics trait]
        {
            get { return Values[(int)trait - 1]; }
            set { Values[(int)trait - 1] = value; }
        }

        /// <summary>
        /// The distance of each trait (0-4), in the order of Characteristics.
        /// </summary>
        public byte[] Differences(Characteristic other)
        {
            byte[] result = new byte[Values.Length];
            for (int i = 0; i < Values.Length; i++)
                result[i] = (byte)Math.Abs(Values[i] - other.Values[i]);
            return result;
        }

        /// <summary>
        /// The overall distance 0 (same) - 4 (opposite): the rounded average of the trait distances.
        /// </summary>
        public byte Difference(Characteristic other)
        {
            int total = 0;
            foreach (byte d in Differences(other))
                total += d;
            // Distances 1, 2 and 2 total 5, averaging 1.67, which rounds to 2. An average of 2.5
            // rounds away from zero to 3.
            return (byte)Math.Round((float)total / Values.Length, MidpointRounding.AwayFromZero);
        }

        public override string ToString()
        {
            string s = "";
            foreach (Characteristics trait in Enum.GetValues(typeof(Characteristics)))
            {
                if (s != "") s += ", ";
                s += trait.ToString() + " " + this[trait];
            }
            return s;
        }
    }
}
