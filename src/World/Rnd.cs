using System;
using System.Drawing;

namespace Entrepreneur.World
{
    /// <summary>
    /// The game's random numbers. Upper bounds are inclusive, as callers index lists with Next(Count - 1).
    /// </summary>
    public static class Rnd
    {
        private static Random random = new Random();

        /// <summary>A number from 0 to max, max included.</summary>
        public static int Next(int max)
        {
            // Random.Next excludes its bound, so adding 1 makes max inclusive. Next(3) returns 0
            // to 3.
            return random.Next(max + 1);
        }

        /// <summary>A number from min to max, both included.</summary>
        public static int Next(int min, int max)
        {
            return random.Next(min, max + 1);
        }

        /// <summary>A number from 0 (included) to 1 (excluded).</summary>
        public static float Next()
        {
            return (float)random.NextDouble();
        }

        /// <summary>True with the given chance in percent (0-100).</summary>
        public static bool Chance(float percent)
        {
            // A percent of 0 is never true and 100 is always true.
            return random.NextDouble() * 100 < percent;
        }

        public static Color RandomColor()
        {
            // The bound 256 is exclusive, so each channel is 0 to 255.
            return Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
        }

        public static byte RandomSkillID()
        {
            // This calls System.Random directly with an exclusive bound, so every index from 0 to
            // Count - 1 can come up.
            return SkillLibrary.Skills[random.Next(SkillLibrary.Skills.Count)].ID;
        }
    }
}
