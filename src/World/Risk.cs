/*
 * Holds a percentage chance plus a running sum of Modifiers and decides through Roll whether an
 * event fails as progress builds up. Roll weighs only the progress made since its previous call,
 * remembered in Amount, so a call with no new progress fails only when a failure was forced with
 * WillFail. Clear resets the remembered progress. The outcome and a failure margin are kept for
 * LastResult and Difference.
 */
using System;
using System.Windows.Forms;

namespace Entrepreneur.World
{
    [Serializable()]
    public class Risk
    {
        public int Modifiers=0; // sum of the modifiers

        /// <summary>
        /// int.MinValue marks an unset chance; EffectiveChance passes it through unchanged and Roll
        /// throws on it.
        /// </summary>
        public int Chance = int.MinValue; // chance iin percent of the risk

        private float Amount;

        private bool willFail = false;

        private bool lastResult;

        private int difference = 0;

        public bool LastResult
        {
            get
            {
                return lastResult;
            }
        }

        public int Difference
        {
            get
            {
                return difference;
            }
        }

        public int EffectiveChance
        {
            get
            {
                if (Chance == int.MinValue)
                    return Chance;

                return Chance + Modifiers;
            }
        }

        public Risk(int chance)
        {
            Chance = chance;
        }
        public Risk() { }

        /// <summary>
        /// Lets a Risk stand where an int percentage is expected; an unset risk converts to
        /// int.MinValue.
        /// </summary>
        public static implicit operator int(Risk r)
        {
            return r.EffectiveChance;
        }
        public static explicit operator Risk(int i)
        {
            return new Risk(i);
        }

        public override string ToString()
        {
            return StatusText();
        }

        /// <summary>
        /// Makes this instance to fail
        /// </summary>
        public void WillFail()
        {
            willFail = true;
        }

        /// <summary>
        /// Clears the amount of work done for the risk
        /// </summary>
        public void Clear()
        {
            Amount = 0;
        }

        /// <summary>
        /// Rolls the risk
        /// </summary>
        public bool Roll()
        {
            return Roll(100, 100);
        }

        public bool Roll(int modifier)
        {
            return Roll(100, 100, modifier);
        }

        public bool Roll(ProjectTask task)
        {
            return Roll(task.AmountCompleted, task.Amount);
        }
        public bool Roll(ProjectTask task, int modifier)
        {
            return Roll(task.AmountCompleted, task.Amount, modifier);
        }

        public bool Roll(float currentAmount, float maximumAmount)
        {
            return Roll(currentAmount, maximumAmount, 0);
        }

        /// <summary>
        /// The likelihood scales with the share of the total done since the last call. With chance
        /// 20, modifier 0, previous Amount 30, current 40 and maximum 100, chance = 10/100 × 20/100
        /// = 0.02. A non-positive effective chance succeeds at once, without updating Amount,
        /// unless a forced failure is pending.
        /// </summary>
        public bool Roll(float currentAmount, float maximumAmount, int modifier)
        {
            if (Chance == int.MinValue)
                throw new System.NullReferenceException("The chance of the risk is not set");

            if (!willFail && EffectiveChance + modifier <= 0)
                return true;

            bool result = true;
            float changeInAmount = currentAmount - Amount;
            if (willFail)
            {
                willFail = false;
                difference = Rnd.Next(99) + 1;
                result = false;
            }
            else if (changeInAmount > 0)
            {
                float chance = (changeInAmount / maximumAmount) * (EffectiveChance + modifier) / 100;
                float r = Rnd.Next();
                if (r < chance)
                {
                    // Difference scales the gap below the threshold back to the whole task as
                    // (chance − r) × 100 × maximum / change; a margin that truncates to zero still
                    // counts as success.
                    difference = (int)((chance - r) * 100 * maximumAmount / (changeInAmount));

                    if (difference > 0)
                        result = false;

                }

            }

            // Stored on every path past the zero-chance shortcut, so the next call measures only
            // new progress; a lower currentAmount gives a negative change and no draw.
            Amount = currentAmount;
            lastResult = result;
            return result;
        }

        /// <summary>
        /// Returns a text description of the chance
        /// </summary>
        public string StatusText()
        {
            return StatusText(0);
        }

        /// <summary>
        /// Returns a text description of the chance
        /// </summary>
        /// <param name="modifier">Additional percentage to consider</param>
        public string StatusText(int modifier)
        {
            string res;
            if (Chance == int.MinValue)
                res = "NA";
            else if (EffectiveChance + modifier <= 0)
                res = "0%";
            else if (EffectiveChance + modifier >= 100)
                res = "100%";
            else
                res = (EffectiveChance + modifier) + "%";

            if (Modifiers + modifier != 0)
            {
                res += " (";
                if (Modifiers + modifier > 0)
                    res += "+";
                res += (Modifiers + modifier) + ")";
            }

            // A pending forced failure is flagged with a leading marker character.
            if (willFail)
                res = "ˇ" + res;

            return res;
        }
    }
}
