/*
 * Builds and keeps the game's news feed. A static constructor loads the XML templates once and
 * throws if the document has no nodes. CreateNews finds the template whose numeric id equals the
 * NewsType value, fills its placeholders with String.Format and inserts the item at index 0, so
 * the list stays newest first. GoOneDay trims items older than 30 days from the tail.
 * CreateBusinessNews picks the section from the company's market size.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

#endregion

namespace Entrepreneur.World
{
    [Serializable]
    public class NewsCenterClass
    {
        public List<News> NewsList = new List<News>();
        private static XmlDocument docNews;

        static NewsCenterClass()
        {
            docNews = new XmlDocument();
            docNews.Load(Config.PATH + "\\Data\\News.xml");
            if (!docNews.HasChildNodes)
                throw new FileNotFoundException("Data\\News.xml not found");
        }

        public void GoOneDay()
        {
            DateTime monthAgo = Game.Today.AddDays(-30);

            // Items are only ever inserted at the front, so the oldest sit at the end; the loop
            // stops at the first item inside the 30-day window.
            while (NewsList.Count > 0 && NewsList[NewsList.Count - 1].Date < monthAgo)
            {
                NewsList.RemoveAt(NewsList.Count - 1);
            }
        }

        public void CreateNews(NewsType type, NewsSection section, params string[] param)
        {
            string title = "";
            string text = "";

            foreach (XmlNode node in docNews.GetElementsByTagName("news"))
            {
                // A missing id element, or an id outside the Int16 range, throws here instead of
                // skipping the node.
                int id = Convert.ToInt16(node["id"].InnerText.ToString());
                if (id == (int) type)
                {
                    title = node["title"].InnerText.ToString();
                    text = node["text"].InnerText.ToString();
                    break;
                }
            }

            // Without a matching template the call does nothing, and no news is added.
            if (title == "")
                return;

            {
                // String.Format throws FormatException if the template uses a placeholder index
                // beyond the supplied parameters.
                text = String.Format(text, param);
                title = String.Format(title, param);

                News res = new News(type, section, title, text);

                NewsList.Insert(0, res);
            }
        }

        public void CreateBusinessNews(Company source, NewsType type, params string[] param)
        {
            var section = NewsSection.LocalBusiness;
            // Any size other than National or Global, Local included, falls through to the local
            // business section.
            if (source.Size == MarketPlaceEnum.National)
                section = NewsSection.NationalBusiness;
            else if (source.Size == MarketPlaceEnum.Global)
                section = NewsSection.WorldBusiness;

            CreateNews(type, section, param);
        }
    }

    [Serializable]
    public class News
    {
        #region Fields

        public DateTime Date;
        public string Title;
        public string Text;
        public NewsType Type;
        public NewsSection Section;

        #endregion

        #region Constructors

        public News(NewsType type, NewsSection section, string title, string text)
        {
            Date = Game.Today;
            Title = title;
            Text = text;
            Type = type;
            Section = section;
        }

        #endregion

        #region Methods

        public bool IsRelatedTo(string keyword)
        {
            // string.Contains is an ordinal, case-sensitive match, and a null keyword throws.
            return Title.Contains(keyword) || Text.Contains(keyword);
        }

        #endregion
    }
}
