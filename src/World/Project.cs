/*
 * Holds the terms of one game project: its customer, dates, budget, size of work, difficulty and a
 * set of named constraint flags. The bool constraint properties all read and write one shared
 * string list instead of separate fields. A few derived properties build text for display from
 * these values: module names, difficulty text and status. GetNextStatusMeeting searches the
 * player's calendar for this project's next status meeting, matching tasks by the project's Name.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    #region Project

    [Serializable]
    public partial class Project
    {               
        public ProjectStatus Status;
        public string Name;        
        public Customer Customer;
        public DateTime CreateDate;
        public DateTime ContractDate;
        public DateTime CustomerDeadline;
        public bool HasDeadline;
        public Currency Budget;

        /// <summary>
        /// Tier
        /// </summary>
        public Layers Layers; 
        public Industry IndustryRestriction;
        public bool TrainingRequired;
        public bool DocumentationRequired;
        public int CodingWorkAmount;
        /// <summary>
        /// Difficulty of the project: 0 Easy, 1 Moderate, 2 Hard, 3 Difficult
        /// </summary>
        public byte ChallangeRate;
        /// <summary>
        /// Optimum team size
        /// </summary>
        public byte OptimumTeamSize;

        /// <summary>
        /// Specifies the technical restriction of project
        /// </summary>
        public TechnicalArchitecture TechnicalRestrictions;

        // Restrictions
        protected List<string> Constrains = new List<string>();

        /// <summary>
        /// Each constraint is stored as its name in Constrains. The getter tests membership. The
        /// setter returns early when the value is unchanged, so setting true twice never adds a
        /// duplicate entry. The other constraint properties below follow the same pattern with
        /// their own names.
        /// </summary>
        public bool FixedDeadline
        {
            get { return Constrains.Contains("FixedDeadline"); }
            set
            {
                if (value == FixedDeadline) return;
                if (value) Constrains.Add("FixedDeadline");
                else Constrains.Remove("FixedDeadline");            
            }
        }

        public bool TechnicallyChallanging
        {
            get { return Constrains.Contains("TechnicallyChallanging"); }
            set
            {
                if (value == TechnicallyChallanging) return;
                if (value) Constrains.Add("TechnicallyChallanging");
                else Constrains.Remove("TechnicallyChallanging");            
            }
        }

        public bool NoProjectSponsor
        {
            get { return Constrains.Contains("NoProjectSponsor"); }
            set
            {
                if (value == NoProjectSponsor) return;
                if (value) Constrains.Add("NoProjectSponsor");
                else Constrains.Remove("NoProjectSponsor");                
            }
        }

        public bool UnsureTarget
        {
            get { return Constrains.Contains("UnsureTarget"); }
            set
            {
                if (value == UnsureTarget) return;
                if (value) Constrains.Add("UnsureTarget");
                else Constrains.Remove("UnsureTarget");            
            }
        }

        public bool DifficultCustomer
        {
            get { return Constrains.Contains("DifficultCustomer"); }
            set
            {
                if (value == DifficultCustomer) return;
                if (value) Constrains.Add("DifficultCustomer");
                else Constrains.Remove("DifficultCustomer");            
            }

        }

        public bool IndustrySpecific
        {
            get { return Constrains.Contains("IndustrySpecific"); }
            set
            {
                if (value == IndustrySpecific) return;
                if (value) Constrains.Add("IndustrySpecific");
                else Constrains.Remove("IndustrySpecific");            
            }
        }

        public bool MissionCritical
        {
            get { return Constrains.Contains("MissionCritical"); }
            set
            {
                if (value == MissionCritical) return;
                if (value) Constrains.Add("MissionCritical");
                else Constrains.Remove("MissionCritical");            
            }
        }

        public bool HighAvailability
        {
            get { return Constrains.Contains("HighAvailability"); }
            set
            {
                if (value == HighAvailability) return;
                if (value) Constrains.Add("HighAvailability");
                else Constrains.Remove("HighAvailability");
            }
        }

        public bool OpenSource
        {
            get { return Constrains.Contains("OpenSource"); }
            set
            {
                if (value == OpenSource) return;
                if (value) Constrains.Add("OpenSource");
                else Constrains.Remove("OpenSource");                     
            }
        }

        public bool PublicProject
        {
            get { return Constrains.Contains("PublicProject"); }
            set
            {
                if (value == PublicProject) return;
                if (value) Constrains.Add("PublicProject");
                else Constrains.Remove("PublicProject");
            }
        }
        
        public OvertimeTypeEnum OvertimeType;
        public OvertimeLengthEnum OvertimeLength;
        /// <summary>
        /// This reads through Customer, so it throws NullReferenceException while Customer is null.
        /// </summary>
        public MarketPlaceEnum Size { get { return Customer.Size; } }

        /// <summary>
        /// This leaves every field at its default, with Constrains as an empty list and so no
        /// constraint set.
        /// </summary>
        protected Project()
        {
        }

        /// <summary>
        /// This starts the copy at Initiation whatever p's status was. Constrains is assigned by
        /// reference, so the copy and p share one list, and toggling a flag on either changes both.
        /// TechnicalRestrictions, OvertimeType and OvertimeLength are not copied and stay at their
        /// defaults.
        /// </summary>
        protected Project(Project p)
        {
            Status = ProjectStatus.Initiation;
            Name = p.Name;
            Customer = p.Customer;
            CreateDate = p.CreateDate;
            ContractDate = p.ContractDate;
            CustomerDeadline = p.CustomerDeadline;
            HasDeadline = p.HasDeadline;
            Budget = p.Budget;
            Layers = p.Layers;
            IndustryRestriction = p.IndustryRestriction;
            TrainingRequired = p.TrainingRequired;
            DocumentationRequired = p.DocumentationRequired;
            CodingWorkAmount = p.CodingWorkAmount;
            ChallangeRate = p.ChallangeRate;
            OptimumTeamSize = p.OptimumTeamSize;
            Constrains = p.Constrains;
        }

        public string ModuleNames
        {
            get
            {
                string result = "";
                // Every value of Layers whose bits overlap this project's Layers is appended with
                // ", ". A zero-valued member can never match. For example, with two flags A and B
                // set, the text becomes "A, B, ".
                foreach (Layers l in Enum.GetValues(typeof(Layers)))
                {
                    if ((l & Layers) > 0) result += l.ToString() + ", ";
                }

                if (result == "") return "";
                // This trims the trailing ", ", so "A, B, " becomes "A, B". When nothing matched,
                // the early return above gives "" instead of calling Substring on an empty string.
                return result.Substring(0, result.Length - 2);
            }
        }

        /// <summary>
        /// Textural descriptions of the challange rate
        /// </summary>
        public string ChallangeRateText
        {
            get
            {
                // The array has five entries, so ChallangeRate 0–4 is accepted and both 3 and 4
                // read "Difficult". A value of 5 or more throws IndexOutOfRangeException.
                string[] texts = { "Easy", "Moderate", "Hard", "Difficult" , "Difficult"};
                return texts[ChallangeRate];
            }
        }

        public string StatusFull
        {
            get
            {
                string result = Status.ToString();
                // Only in Delivery is the first code from GetCurrentActivities(null) appended, for
                // example "Delivery/" plus that code. A null or empty result leaves just the
                // status name.
                if (Status == ProjectStatus.Delivery)
                {
                    ActivityCode[] codes = GetCurrentActivities(null);
                    if (codes != null && codes.Length > 0) result += "/" + codes[0];
                }
                return result;
            }
        }

        #region Methods

        public DateTime GetNextStatusMeeting()
        {
            // This checks each day from today through seven days ahead, inclusive, which is eight
            // days. It stops at the first matching task found.
            for (DateTime i = Game.Today; i <= Game.Today.AddDays(7); i = i.AddDays(1))
            {
                CalendarDay cd = Game.Player.Calendar.GetDay(i);
                if (cd != null)
                {
                    foreach (CalendarTask ct in cd)
                    {
                        // A status meeting belongs to this project when its first parameter equals
                        // this project's Name. Two projects with the same Name would therefore
                        // match each other's meetings.
                        if (ct.Activity == ActivityCode.Statusmeeting && ct.Parameters[0] == this.Name)
                            return ct.StartTime;
                    }
                }
            }

            // DateTime.MinValue means no meeting was found in the window, so callers must test for
            // it rather than for null.
            return DateTime.MinValue;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Wherever a project is turned into text, only its Name appears.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        #endregion
    } 
    #endregion   
}
