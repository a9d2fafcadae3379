/*
 * Checks SkillSet and SkillLibrary on their own, with no game world. The tests cover lookups of
 * skill levels by name, subgroup, group or any, and the removal of a skill improved below zero.
 * They also cover the mapping from industry to skill, operating system compliance per layer, and
 * names drawn from the data files.
 */
using System.Collections.Generic;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    public class SkillTests
    {
        [Fact]
        public void SkillLevelIsFoundByNameGroupSubgroupAndAny()
        {
            // Levels can be looked up by a skill's name, by its subgroup or group, or by any; a
            // group that holds none of the set's skills gives 0, and so does the empty name.
            SkillSet skills = new SkillSet();
            skills.ImproveSkill(SkillLibrary.DOORS, 3);
            skills.ImproveSkill(SkillLibrary.NEXUS, 5);
            skills.ImproveSkill(SkillLibrary.PEA, 7);

            Assert.Equal(3, skills.GetSkillLevel("DOORS"));
            Assert.Equal(5, skills.GetSkillLevel(SkillLibrary.DATABASE_SUBGROUP));
            Assert.Equal(7, skills.GetSkillLevel(SkillLibrary.TECHNICAL_GROUP));
            Assert.Equal(7, skills.GetSkillLevel("any"));
            Assert.Equal(0, skills.GetSkillLevel(SkillLibrary.SALES_GROUP));
            Assert.Equal(0, skills.GetSkillLevel(""));
        }

        [Fact]
        public void ImprovingASkillBelowZeroRemovesIt()
        {
            // Improving by 2 and then by -3 leaves -1, and a fresh skill lowered by 1 also falls
            // below zero; both are removed, leaving the set empty.
            SkillSet skills = new SkillSet();
            skills.ImproveSkill(SkillLibrary.TESTING, 2);
            skills.ImproveSkill(SkillLibrary.TESTING, -3);
            skills.ImproveSkill(SkillLibrary.ANALYSIS, -1);

            Assert.Empty(skills);
        }

        [Fact]
        public void EveryIndustryHasItsSkill()
        {
            // Each listed industry maps to a skill with the industry's own name, while None has no
            // skill and throws MissingMemberException.
            foreach (Industry industry in new[] { Industry.Retail, Industry.HealthCare, Industry.Government, Industry.Military,
                                                  Industry.Telecom, Industry.Manufacturing, Industry.Education, Industry.Banking })
                Assert.Equal(industry.ToString(), SkillLibrary.GetSkill(SkillLibrary.IndustryToSkill(industry)).Name);
            Assert.Throws<System.MissingMemberException>(() => SkillLibrary.IndustryToSkill(Industry.None));
        }

        [Fact]
        public void ComplianceFollowsOperatingSystemsAndLayers()
        {
            // The same pair fails on the client layer yet passes on the server; on the database,
            // another operating system fails while 0 passes.
            Assert.False(SkillLibrary.IsComplient(Layers.Client, SkillLibrary.PEA, SkillLibrary.SCRIBE));
            Assert.True(SkillLibrary.IsComplient(Layers.Server, SkillLibrary.PEA, SkillLibrary.SCRIBE));
            Assert.True(SkillLibrary.IsComplient(Layers.Database, SkillLibrary.PEA, SkillLibrary.SG500));
            byte otherOS = SkillLibrary.SkillNameToID("Windex");
            Assert.False(SkillLibrary.IsComplient(Layers.Database, otherOS, SkillLibrary.SG500));
            Assert.True(SkillLibrary.IsComplient(Layers.Database, 0, SkillLibrary.SG500));
        }

        [Fact]
        public void NamesAreDrawnFromTheNameFiles()
        {
            // Both files are read from the configured path. A generated person name must have two
            // parts, the second found in the last names file, and a company name must come from
            // the company names file.
            List<string> lastNames = new List<string>(System.IO.File.ReadAllLines(Config.PATH + @"\Data\EnglishLastNames.csv"));
            List<string> companies = new List<string>(System.IO.File.ReadAllLines(Config.PATH + @"\Data\CompanyNames.csv"));

            string[] person = Namegen.GeneratePerson(true).Split(' ');

            Assert.Equal(2, person.Length);
            Assert.Contains(person[1], lastNames);
            Assert.Contains(Namegen.GenerateCompany(), companies);
        }
    }
}
