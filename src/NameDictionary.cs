using System;
using System.Collections.Generic;
using System.IO;

namespace Entrepreneur
{
    /// <summary>
    /// A list of names read from a file, one name a line (first ';'-separated column), to draw from.
    /// </summary>
    internal class NameDictionary
    {
        private List<String> Names = new List<String>();

        /// <summary>
        /// Only the first ';'-separated column counts. Lines whose first column is blank are
        /// skipped.
        /// </summary>
        public NameDictionary(string csvFileName)
        {
            foreach (string line in File.ReadAllLines(csvFileName))
            {
                string name = line.Split(';')[0].Trim();
                if (name != "")
                    Names.Add(name);
            }
        }

        public string GenerateName()
        {
            return Names[World.Rnd.Next(Names.Count - 1)];
        }
    }
}
