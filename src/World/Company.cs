/*
 * Base state shared by firms: a name redrawn until no firm known to Game has it, two random
 * colours, a PR rating starting at 5 and a market size. WeekEnd does nothing here, and MonthEnd
 * lets PR drift within bounds.
 */
using System;
using System.Drawing;

namespace Entrepreneur.World
{
    [Serializable]
    public abstract class Company
    {
        public string Name;
        public float PR = 5;
        public MarketPlaceEnum Size;
        public Color PrimaryColor;
        public Color SecondaryColor;
        public Image Logo;
        
        public Company()
        {
            do
            {
                Name = Namegen.GenerateCompany();
            }
            while (Game.GetCompanyByName(Name) != null);
            
            PrimaryColor = Rnd.RandomColor();
            SecondaryColor = Rnd.RandomColor();
        }

        public virtual void WeekEnd() { }

        public virtual void MonthEnd()
        {
            // Each unit of the Rnd.Next(10) result moves PR by 0.1, shifted down by 0.5. For
            // example, a result of 7 adds 0.2. The clamps that follow keep PR between 1 and 10.
            PR += Rnd.Next(10) / 10f - 0.5f;
            if (PR < 1f) PR = 1f;
            if (PR > 10f) PR = 10f;
        }
    }

}
