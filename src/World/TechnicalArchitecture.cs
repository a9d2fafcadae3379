/*
 * Holds one software's technology choices per layer. For each layer switched on in the Layers
 * flags it keeps one operating-system skill id and one technology skill id, in two arrays indexed
 * by the layer's position in AllLayers. Every accessor goes through LayerIndex, so a layer outside
 * the architecture reads as 0 and ignores writes. The ids are filled either by
 * GenerateRandomArchitecture, which draws compliant pairs from the skill library, or by Recommend,
 * which copies them from another architecture. The ids are then averaged into an employee's
 * expertise or into cost-based offer modifiers, or formatted for display.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    /// <summary>
    /// The technologies of a software: an operating system and a technology skill for each layer. 0 means not set.
    /// </summary>
    [Serializable()]
    public class TechnicalArchitecture
    {
        /// <summary>
        /// Fixed order of the five layers. It decides the array slots and the order of every loop,
        /// including the lines of the description.
        /// </summary>
        private static readonly Layers[] AllLayers = { Layers.Client, Layers.Server, Layers.Service, Layers.Database, Layers.Web };

        public Layers Layers;
        /// <summary>
        /// Both arrays have a slot for each of the five layers, even for layers not in Layers;
        /// those slots stay 0.
        /// </summary>
        private byte[] OS = new byte[AllLayers.Length];
        private byte[] Technology = new byte[AllLayers.Length];

        public TechnicalArchitecture(Layers layers)
        {
            Layers = layers;
        }

        private int LayerIndex(Layers layer)
        {
            // A layer outside this architecture gives -1, which callers read as 0 or skip.
            // Example: with Layers = Client | Database, Server gives -1 and Database gives 3.
            if ((layer & Layers) == 0) return -1;
            return Array.IndexOf(AllLayers, layer);
        }

        public void GetTechnology(Layers layer, out byte os, out byte tech)
        {
            int i = LayerIndex(layer);
            os = i < 0 ? (byte)0 : OS[i];
            tech = i < 0 ? (byte)0 : Technology[i];
        }

        public void SetTechnology(Layers layer, byte os, byte tech)
        {
            int i = LayerIndex(layer);
            // Writes for layers this architecture lacks are dropped without notice.
            if (i < 0) return;
            OS[i] = os;
            Technology[i] = tech;
        }

        public bool IsAllLayerSet()
        {
            foreach (Layers layer in AllLayers)
            {
                int i = LayerIndex(layer);
                // Only present layers are checked, so an architecture with no layers counts as
                // fully set.
                if (i >= 0 && (OS[i] == 0 || Technology[i] == 0)) return false;
            }
            return true;
        }

        public bool ContainsTechnology(byte skillID)
        {
            foreach (Layers layer in AllLayers)
            {
                int i = LayerIndex(layer);
                // The id is matched against both the operating system and the technology of each
                // present layer.
                if (i >= 0 && (OS[i] == skillID || Technology[i] == skillID)) return true;
            }
            return false;
        }

        public int NumberOfLayers
        {
            get
            {
                int count = 0;
                foreach (Layers layer in AllLayers)
                    if (LayerIndex(layer) >= 0) count++;
                return count;
            }
        }

        /// <summary>
        /// Takes over the technologies of the layers the other architecture has; the other layers get its
        /// operating system.
        /// </summary>
        public void Recommend(TechnicalArchitecture restrictions)
        {
            // commonOS ends up as the first nonzero operating system found, in AllLayers order,
            // among the restrictions' layers.
            byte commonOS = 0;
            foreach (Layers layer in AllLayers)
            {
                byte os, tech;
                restrictions.GetTechnology(layer, out os, out tech);
                if (commonOS == 0) commonOS = os;
                // Only layers that carry some value in the restrictions overwrite this one;
                // SetTechnology drops the layers this architecture lacks.
                if (os != 0 || tech != 0) SetTechnology(layer, os, tech);
            }

            foreach (Layers layer in AllLayers)
            {
                int i = LayerIndex(layer);
                // Second pass: a present layer still without an operating system gets commonOS,
                // but only where the library accepts it together with that layer's technology.
                if (i >= 0 && OS[i] == 0 && SkillLibrary.IsComplient(layer, commonOS, Technology[i]))
                    OS[i] = commonOS;
            }
        }

        public static TechnicalArchitecture GenerateRandomArchitecture(Layers layers)
        {
            TechnicalArchitecture result = new TechnicalArchitecture(layers);
            List<SkillLibraryEntry> systems = SkillLibrary.ListSkillSubgroup(SkillLibrary.TECHNICAL_GROUP, SkillLibrary.OPERATION_SYSTEM_SUBGROUP);
            List<SkillLibraryEntry> databases = SkillLibrary.ListSkillSubgroup(SkillLibrary.TECHNICAL_GROUP, SkillLibrary.DATABASE_SUBGROUP);
            List<SkillLibraryEntry> tools = SkillLibrary.ListSkillSubgroup(SkillLibrary.TECHNICAL_GROUP, SkillLibrary.TOOLS_SUBGROUP);

            foreach (Layers layer in AllLayers)
            {
                if ((layer & layers) == 0) continue;
                List<SkillLibraryEntry> techs = layer == Layers.Database ? databases : tools;
                byte os, tech;
                do
                {
                    // Draws pairs until the library accepts one for the layer. The database layer
                    // draws from the database subgroup; every other layer draws from the tools
                    // subgroup.
                    os = systems[Rnd.Next(systems.Count - 1)].ID;
                    tech = techs[Rnd.Next(techs.Count - 1)].ID;
                }
                while (!SkillLibrary.IsComplient(layer, os, tech));
                result.SetTechnology(layer, os, tech);
            }
            return result;
        }

        /// <summary>The employee's average knowledge of the technologies used, counting only skills above the challenge rate.</summary>
        public float GetExpertise(Employee employee, byte challangeRate)
        {
            float sum = 0;
            int count = 0;
            foreach (Layers layer in AllLayers)
            {
                int i = LayerIndex(layer);
                if (i < 0) continue;
                // Each nonzero id counts once, so a layer with both ids set adds two levels.
                // Example: levels 0.4 and 0.8 on one layer average to 0.6.
                if (OS[i] != 0) { sum += employee.GetSkillLevel(OS[i], challangeRate); count++; }
                if (Technology[i] != 0) { sum += employee.GetSkillLevel(Technology[i], challangeRate); count++; }
            }
            // With no ids set the result is 0, which avoids dividing by zero.
            if (count == 0) return 0;
            return sum / count;
        }

        /// <summary>Whether the employee knows any technology of the architecture above the challenge rate.</summary>
        public bool IsCompetent(Employee employee, byte challangeRate)
        {
            // True only when the averaged levels come out above zero.
            return GetExpertise(employee, challangeRate) > 0;
        }

        private float AverageCost()
        {
            float sum = 0;
            int count = 0;
            foreach (Layers layer in AllLayers)
            {
                int i = LayerIndex(layer);
                if (i < 0) continue;
                // Both ids of each layer are looked up; an id the library has no entry for is left
                // out of both sum and count.
                foreach (byte id in new byte[] { OS[i], Technology[i] })
                {
                    SkillLibraryEntry skill = SkillLibrary.GetSkill(id);
                    if (skill == null) continue;
                    sum += skill.Cost;
                    count++;
                }
            }
            if (count == 0) return 0;
            return sum / count;
        }

        /// <summary>Proven, costly technologies make the offer's content stronger.</summary>
        public float ContentModifier()
        {
            // Example: costs 40 and 60 average 50, giving 5 here and 2.5 for the presentation.
            return AverageCost() / 10f;
        }

        /// <summary>Costly technologies impress a little at the presentation, too.</summary>
        public float PresentationModifier()
        {
            return AverageCost() / 20f;
        }

        private static string SkillName(byte id)
        {
            SkillLibraryEntry skill = SkillLibrary.GetSkill(id);
            return skill == null ? "-" : skill.Name;
        }

        public string GetFormattedDescription()
        {
            string result = "";
            foreach (Layers layer in AllLayers)
            {
                int i = LayerIndex(layer);
                if (i < 0) continue;
                if (result != "") result += Environment.NewLine;
                // One line per present layer, technology before operating system, with "-" for an
                // id the library does not know.
                result += string.Format("{0}: {1} / {2}", layer, SkillName(Technology[i]), SkillName(OS[i]));
            }
            return result;
        }
    }
}
