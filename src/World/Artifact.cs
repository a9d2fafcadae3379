/*
 * Holds a named, dated, authored record in public fields, marked serializable, and exposes each
 * through a read-only property.
 */
using System;


namespace Entrepreneur.World
{
    [Serializable]
    public class Artifact
    {
        public string name;
        public DateTime date;
        public string author;

        public string Name
        {
			get
            {
                return name;
            }
        }

        public string Date
        {
			get
            {
                // Formats with the current culture's short date pattern, so the time of day is
                // dropped.
                return date.ToShortDateString();
            }
        }

        public string Author
        {
			get
            {
                return author;
            }
        }

        public Artifact(string name, DateTime date, string author)
        {
            this.name = name;
            this.date = date;
            this.author = author;
        }
    }
}
