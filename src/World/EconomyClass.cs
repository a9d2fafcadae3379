using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    /// <summary>
    /// The economy the game is played in: the size of the IT market, the workforce and the prices.
    /// </summary>
    [Serializable()]
    public class EconomyClass
    {
        public string Name;
        /// <summary>0 low, 1 average, 2 highly skilled workforce</summary>
        public int SkilledWorkforce;
        /// <summary>Customers per industry and market size, plus one</summary>
        public int ITMarketSize;
        public float UnemploymentRate;
        /// <summary>Yearly growth of the economy (0.03 = 3%)</summary>
        public double GDPIncrease;
        public Currency GDPPerHead;
        public Currency EngineeringDay;
        public string CurrencySign;
        /// <summary>Monthly office rent per person and a media event, by market size (Local, National, Global)</summary>
        public Currency[] OfficePrice;
        public Currency[] MediaEventPrice;

        public EconomyClass(string name, int skilledWorkforce, int itMarketSize, float unemploymentRate, double gdpIncrease,
                            Currency gdpPerHead, Currency engineeringDay, string currencySign)
        {
            Name = name;
            SkilledWorkforce = skilledWorkforce;
            ITMarketSize = itMarketSize;
            UnemploymentRate = unemploymentRate;
            GDPIncrease = gdpIncrease;
            GDPPerHead = gdpPerHead;
            EngineeringDay = engineeringDay;
            CurrencySign = currencySign;

            // Prices scale with GDP per head relative to 30000. GDP 12000 gives level 0.4, a local
            // office of 100 and a global media event of 12000.
            double level = (double)gdpPerHead / 30000;
            OfficePrice = new Currency[] { 250 * level, 400 * level, 600 * level };
            MediaEventPrice = new Currency[] { 2000 * level, 8000 * level, 30000 * level };
        }

        /// <summary>
        /// The economies a new game can be played in.
        /// </summary>
        public static List<EconomyClass> ListEconomies()
        {
            List<EconomyClass> result = new List<EconomyClass>();
            // ITMarketSize 2, 3 and 4 give 1, 2 and 3 customers for each industry and market when
            // a new game starts.
            result.Add(new EconomyClass("Emerging economy", 0, 2, 0.10f, 0.06, 12000, 150, "$"));
            result.Add(new EconomyClass("Growing economy", 1, 3, 0.06f, 0.03, 30000, 400, "$"));
            result.Add(new EconomyClass("Developed economy", 2, 4, 0.04f, 0.01, 50000, 700, "$"));
            return result;
        }

        /// <summary>
        /// Price of an item ("office", "mediaevent") for the player's firm.
        /// </summary>
        public Currency GetPrice(string item)
        {
            return GetPrice(Game.MyFirm.Size, item);
        }

        public Currency GetPrice(MarketPlaceEnum market, string item)
        {
            // The market's numeric value must be 1 to 3, with Local first, to index the
            // three-price arrays. Any other value falls outside them.
            int i = (int)market - 1;
            if (item == "office") return OfficePrice[i];
            if (item == "mediaevent") return MediaEventPrice[i];
            // Item names are matched exactly and are case-sensitive.
            throw new ArgumentException("Unknown price item: " + item);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
