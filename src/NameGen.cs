using System;
using System.IO;
using System.Collections.Generic;
using Entrepreneur.World;

namespace Entrepreneur {
    /// <summary>
    /// Random name generation utility class. Reads names from
    /// text files.
    /// </summary>

    internal static class Namegen {
		static NameDictionary LastNames;
		static NameDictionary MaleNames;
		static NameDictionary FemaleNames;
		static List<String> CompanyNames;
		static List<String> ProjectNames;

		/// <summary>
		/// Static constructor to initialize data workspace with known data file names
		/// </summary>

		static Namegen() {
			LastNames = null;
			CompanyNames = new List<String>();
			ProjectNames = new List<String>();
			// The name dictionaries load before the company and project lists. Any missing or
			// unreadable file throws here, and a static constructor that throws leaves Namegen
			// unusable for the rest of the run.
			InitNames(
				Config.PATH + @"\Data\EnglishLastNames.csv", 
				Config.PATH + @"\Data\EnglishMaleNames.csv", 
				Config.PATH + @"\Data\EnglishFemaleNames.csv"
			);
			using (StreamReader sr = new StreamReader(Config.PATH + @"\Data\CompanyNames.csv"))
			{
				while (!sr.EndOfStream)
				{
					string rec = sr.ReadLine();
					// Only the first semicolon-separated field is kept, and lines that are blank
					// after trimming add nothing. Split always yields at least one field, so
					// col[0] exists.
					string[] col = rec.Split(';');
					string name = col[0].Trim();
					if (name != "")
					{
						CompanyNames.Add(name);
					}
				}
				sr.Close();
			}
			using (StreamReader sr = new StreamReader(Config.PATH + @"\Data\ProjectNames.csv"))
			{
				while (!sr.EndOfStream)
				{
					String s = sr.ReadLine();
					string[] col = s.Split(';');
					string name = col[0].Trim();
					if (name != "")
					{
						ProjectNames.Add(name);
					}
				}
				sr.Close();
			}

		}

		/// <summary>
		/// Loads the last name, male and female first name dictionaries
		/// </summary>

		public static void InitNames(String lastNameFile, String maleNameFile, String femaleNameFile) {
			// Calling this again swaps all three dictionaries but leaves the company and project
			// lists as loaded.
			LastNames = new NameDictionary(lastNameFile);
			MaleNames = new NameDictionary(maleNameFile);
			FemaleNames = new NameDictionary(femaleNameFile);
		}

		/// <summary>
		/// Generates a Project Name
		/// </summary>

		public static String GenerateProject()
		{
			int selection = Rnd.Next(ProjectNames.Count - 1);
			return ProjectNames[selection];
		}

		/// <summary>
		/// Generates a Company Name
		/// </summary>

		public static String GenerateCompany() {
			int selection = Rnd.Next(CompanyNames.Count-1);
			return CompanyNames[selection];
		}

        /// <summary>
        /// Create a new name for a male or female employee
        /// </summary>
		public static String GeneratePerson(bool male) {
			if (LastNames == null)
				throw new NullReferenceException("Name dictionary not initialized");

            String lastname = LastNames.GenerateName();

            if (male)
            {
                return MaleNames.GenerateName() + " " + lastname;
            }
            return FemaleNames.GenerateName() + " " + lastname;
		}

	}
}
