/*
 * Models people in the simulated job market at three levels. A base person has age, family, goal,
 * talent, skills and job history; an employee adds salary, position and a notice date; a player
 * employee adds a calendar, motivation, relationships and sick leave. GeneratePerson builds a
 * random candidate with a made-up job history, wraps it as an UnemployedPerson and registers it in
 * Game.People. An Employee is built from an existing person through the copy constructor, which
 * closes any open history entry. For a player employee, GoOneDay and PlanTheDay drive calendar
 * work, training and illness each day, while HalfYearEnd ages everyone and can retire them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Entrepreneur.World
{
    /// <summary>
    /// Common state for every simulated person; Employee and PlayerEmployee add job and planner
    /// data on top.
    /// </summary>
    [Serializable]
    public class Person
    {
        #region Fields

        public String Name;
        public bool Male;
        /// <summary>
        /// Age in years, moving in half-year steps: set at generation, raised by 0.5 in each
        /// HalfYearEnd, and above 40 the person retires.
        /// </summary>
        public float Age;
        public GoalType Goal;
        public SkillSet Skills;
        /// <summary>
        /// Job history in order of start; an entry whose End is DateTime.MaxValue is read as still
        /// running.
        /// </summary>
        public EmploymentHistoryEntry[] History;
        public byte Children;
        public bool Married;
        public byte Talent;   // 0-normal 1-smart 2-genius
        public Characteristic Character;

        #endregion

        #region Constructor

        protected Person() {}

        /// <summary>
        /// Takes over every field of the source person, including the History array reference
        /// itself, so closing the open entry below also shows through the source person until an
        /// Array.Resize gives one of them a new array.
        /// </summary>
        public Person(Person person)
        {
            this.Name = person.Name;
            this.Male = person.Male;
            this.Age = person.Age;
            this.Goal = person.Goal;
            this.Skills = person.Skills;
            this.Children = person.Children;
            this.Married = person.Married;
            this.Character = person.Character;
            this.Talent = person.Talent;
            this.History = person.History;
            // The latest entry, if still open, is closed at today's date so the old job ends where
            // the copy begins.
            if (this.History.Length > 0
                && this.History[this.History.Length - 1].End == DateTime.MaxValue)
            {
                History[this.History.Length - 1].End = Game.Today;
            }
        }

        /// <summary>
        /// Creates a random candidate. A graduate starts at 22 with no family and an empty skill
        /// set; anyone else gets an older age, possible marriage and children, skills scaled by
        /// experience and talent, and a generated job history. The result is added to Game.People
        /// before it is returned.
        /// </summary>
        public static UnemployedPerson GeneratePerson(bool graduate)
        {
            Person person = new Person();
            person.Male = Rnd.Chance(70);
            person.Goal = (GoalType)(Rnd.Next(4) + 1);
            person.Character = new Characteristic();
            // History starts empty so the length checks and Array.Resize calls below, and the copy
            // constructor, have an array to work on.
            person.History = new EmploymentHistoryEntry[0];

            //generate the name
            string name;
            // Draws names until none is taken in Game.People, keeping names unique; GetHashCode
            // relies on the name.
            do
            {
                name = Namegen.GeneratePerson(person.Male);
            } while (Game.People.GetPersonByName(name) != null);
            person.Name = name;
            
            //generate the skill talent
            int[] talents = {33, 33, 33}; //normal, smart, genius in percent
            // SkilledWorkforce 0 and 2 replace the default split; the three numbers act as
            // cumulative cut-offs for the draw below.
            if (Game.Economy.SkilledWorkforce == 0)
                talents = new int[] { 36, 33, 10 };
            else if (Game.Economy.SkilledWorkforce == 2)
                talents = new int[] { 10, 50, 40 };

            // Talent comes from comparing one draw with running sums, e.g. with the default
            // 33/33/33 a draw below 33 is normal, below 66 is smart and anything higher is genius.
            int talent = Rnd.Next(99);
            if (talent < talents[0])
                person.Talent = 0;
            else if (talent < talents[0] + talents[1])
                person.Talent = 1;
            else person.Talent = 2;

            if (graduate)
            {
                person.Age = 22;
                person.Married = false;
                person.Children = 0;
                person.Skills = new SkillSet();
            }
            else
            {
                person.Age = Rnd.Next(18) + 22;
                // The marriage chance rises by 10 per year past 22, e.g. age 27 passes 50 to
                // Rnd.Chance.
                person.Married = Rnd.Chance((person.Age - 22) * 10);
                
                // Uses at least 32 as the age, so the factor is at least 5; r/100 gives whole
                // children and the remainder is the chance of one more, e.g. r = 250 gives two
                // children plus a draw of 50 for a third.
                int r = (int)(Math.Max(person.Age, 32) - 22 - 5) * Config.CHILD_CHANCE;
                person.Children = (byte)(r / 100);
                if (Rnd.Chance(r - person.Children * 100)) person.Children++;

                float experience = person.Age - 22;
                // Talent scales experience: normal ×0.5, smart ×1, genius ×1.5, so a genius aged
                // 30 generates skills from 8 × 1.5 = 12.
                experience *= 1.0f + (person.Talent - 1) * 0.5f;
                person.Skills = SkillSet.Generate(experience);
            }

            // May add half a year, matching the 0.5 steps of HalfYearEnd.
            if (Rnd.Chance(50)) person.Age += 0.5f;


            if (!graduate)
            {
                // History begins on a random day of the graduation year and is built as
                // back-to-back stints up to today; each next start is the day after the previous
                // end.
                DateTime Start = new DateTime(person.GraduateYear, Rnd.Next(1, 12), Rnd.Next(1, 28));
                while (Start < Game.Today)
                {
                    // Stint length in days; a stint under 180 days leaves a gap with no entry but
                    // still advances Start.
                    float Howlong = Rnd.Next() * 3 * 365;
                    DateTime End = Start.AddDays(Howlong);
                    if (Howlong >= 180)
                    {
                        SoftwareHouse firm = Game.Competitions[Rnd.Next(0, Game.Competitions.Count - 1)];
                        // The role is chosen from the person's current skills, so every generated
                        // entry carries the same position, with its market price as the salary.
                        Role position = Role.BestMatchingRole(person);
                        
                        Array.Resize<EmploymentHistoryEntry>(ref person.History, person.History.Length + 1);
                        person.History[person.History.Length - 1] =
                            new EmploymentHistoryEntry(firm, position.MarketPrice(), position);
                        person.History[person.History.Length - 1].Start = Start;

                        // The last stint is cut at today, so no generated entry ends in the future
                        // or stays open.
                        if (End > Game.Today) End = Game.Today;
                        person.History[person.History.Length - 1].End = End;
                    }
                    Start = End.AddDays(1);
                }
            }

            // Wrapping comes after the history is complete because the copy constructor takes over
            // the History array and checks its last entry.
            UnemployedPerson p = new UnemployedPerson(person);
            Game.People.Add(p);
            return p;
        }

        #endregion

        #region Getters

        /// <summary>
        /// Sum of all skill levels truncated to an int; History is not used, e.g. levels 1.5 and
        /// 2.7 give 4.
        /// </summary>
        public int YearsExperience
        {
            get
            {
                float experience = 0;
                foreach (SkillEntry skill in this.Skills)
                    experience += skill.Level;
                return (int)experience;
            }
        }

        public int GraduateYear
        {
            // Derived from the current age: age 30.5 gives (int)(22 - 30.5) = -8, so the year
            // eight years before today.
            get { return Game.Today.AddYears((int)(22 - this.Age)).Year; }
        }

        public string HimHer
        {
            get
            {
                if (Male)
                    return "him";
                else return "her";
            }
        }

        /// <summary>
        /// A base person expects nothing; Employee overrides this with its salary plus 10 percent.
        /// </summary>
        public virtual Currency SalaryExpectation { get { return 0; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sort comparer for job offers from this person's view: -1 prefers offer1, 1 prefers
        /// offer2. Goal-specific criteria are tried first; a tie there falls through to the higher
        /// salary and then to the older firm (earlier FoundedIn), and 0 comes only when all of
        /// these tie.
        /// </summary>
        public int CompareOffers(JobOffer offer1, JobOffer offer2)
        {
            if (this.Goal == GoalType.Challange)
            {
                // offer1's project challenge rates subtract and offer2's add, so a positive total
                // means offer2's firm offers more challenge; on a tie the firm with more projects
                // wins.
                int value = 0;
                foreach (SoftwareProject project in offer1.Firm.SoftwareProjects)
                    value -= project.ChallangeRate;
                foreach (SoftwareProject project in offer2.Firm.SoftwareProjects)
                    value += project.ChallangeRate;
                if (value < 0) return -1; if (value > 0) return 1;
                if(offer1.Firm.SoftwareProjects.Count > offer2.Firm.SoftwareProjects.Count)
                    return -1;
                if(offer1.Firm.SoftwareProjects.Count < offer2.Firm.SoftwareProjects.Count)
                    return 1;
            }

            if (this.Goal == GoalType.Learning)
            {
                // Compares the best level either firm's staff has in this person's strongest
                // skill; with no best skill the decision falls to salary.
                SkillEntry skill = this.Skills.GetBestSkill();
                if (skill != null)
                {
                    float value = offer1.Firm.Employees.GetBestSkill(skill.ID);
                    float value2 = offer2.Firm.Employees.GetBestSkill(skill.ID);
                    if (value > value2) return -1; if (value < value2) return 1;
                }
            }

            if (this.Goal == GoalType.Stability)
            {
                // Stability prefers the larger firm, then the higher revenue.
                if (offer1.Firm.Size > offer2.Firm.Size) return -1; 
                if (offer1.Firm.Size < offer2.Firm.Size) return 1;  
                if (offer1.Firm.Revenue > offer2.Firm.Revenue) return -1; 
                if (offer1.Firm.Revenue < offer2.Firm.Revenue) return 1;
            }

            if (this.Goal == GoalType.Team)
            {
                // The Team goal is judged by the firm's PR.
                if (offer1.Firm.PR > offer2.Firm.PR) return -1; 
                if (offer1.Firm.PR < offer2.Firm.PR) return 1;
            }

            // Goal Money has no branch of its own and is decided here by salary.
            if (offer1.Salary > offer2.Salary) return -1; 
            if (offer1.Salary < offer2.Salary) return 1;
            if (offer1.Firm.FoundedIn < offer2.Firm.FoundedIn) return -1; 
            if (offer1.Firm.FoundedIn > offer2.Firm.FoundedIn) return 1;
            return 0;
        }

        public override string ToString()
        {
            return this.Name;
        }

        public byte CompareCharacters(Person other)
        {
            return this.Character.Difference(other.Character);
        }

        public float GetSkillLevel(byte skillID)
        {
            return Skills.GetSkillLevel(skillID);
        }

        /// <summary>
        /// Return the skill level. If skill level is lower then max value than zero.
        /// </summary>
        /// <param name="skillID"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public float GetSkillLevel(byte skillID, byte max)
        {
            // A level equal to max also gives zero, e.g. with max 3 a level of 3.0 returns 0 and
            // 3.2 returns 3.2.
            float value = Skills.GetSkillLevel(skillID);
            if (value <= max) return 0;
            return value;
        }

        public float GetSkillLevel(SkillEntry skill)
        {
            return Skills.GetSkillLevel(skill.ID);
        }


        public virtual void GoOneDay() { }
        /// <summary>
        /// Runs every half year: ages the person, may retire them, may warn the player, rolls at
        /// most one family event and lets one skill decay.
        /// </summary>
        public virtual void HalfYearEnd()
        {
            Age += 0.5f;
            // Retire removes the person, so nothing else runs for someone already gone.
            if (Age > 40)
            {
                Retire();
                return;
            }

            // The warning fires once, at age 40.0, since the next step to 40.5 retires; the mail
            // carries the date six months on.
            if (Age > 39.5f && this is PlayerEmployee)
            {
                DateTime RetirementDate = Game.Today.AddMonths(6);
                MailBox.ReceiveMail("Employee\\RetirementNote", Name, RetirementDate.ToShortDateString());
            }

            // The else-if chain allows only one event per half year; the baby chance falls by 5
            // per child, e.g. 15 with none and 5 with two.
            if (!Married && Rnd.Chance(10)) 
                JustMarried();
            else if (Married && Rnd.Chance(5)) 
                JustDivorced();
            else if (Married && Age <= 32 && Rnd.Chance(15 - Children * 5)) 
                JustBabyBorn();

            // A randomly chosen skill loses 0.2 of a level; with no skills nothing decays.
            int r = Rnd.Next(Skills.Count - 1);
            if (Skills.Count > 0)
            {
                Skills.ImproveSkill(Skills[r].ID, -0.2f);
            }
        }

        public override int GetHashCode()
        {
            // The hash is taken from Name, which GeneratePerson keeps unique; renaming a person
            // held in a hashed collection would lose it there.
            return this.Name.GetHashCode(); 
        }

        public virtual void Retire()
        {
            Game.People.Remove(this);
        }

        #endregion

        #region Events

        protected virtual void JustMarried()
        {
            Married = true;
        }

        protected virtual void JustDivorced()
        {
            Married = false;
        }

        protected virtual void JustBabyBorn()
        {
            Children++;
        }

        #endregion

        #region FIndJobOffers functions

        public bool HasJobOffer()
        {
            // Scans the whole job market on each call and matches the candidate by reference.
            foreach (JobOffer offer in Game.JobMarket.JobOffers)
                if (offer.Candidate == this) return true;
            return false;
        }

        public bool HasAcceptedJobOffer()
        {
            foreach (JobOffer offer in Game.JobMarket.JobOffers)
                if (offer.Accepted == true && offer.Candidate == this) return true;
            return false;
        }

        public Role GetAcceptedJobPosition()
        {
            // Returns the position of the first accepted offer found, or null when none is
            // accepted.
            foreach (JobOffer offer in Game.JobMarket.JobOffers)
                if (offer.Accepted == true && offer.Candidate == this) return offer.Position;
            return null;
        }

        #endregion

        #region ReconsiderOffers functions

        /// <summary>
        /// Check if person was worked in this firm.
        /// </summary>
        /// <param name="firm"></param>
        /// <returns></returns>
        public bool IsWorkedThere(SoftwareHouse firm)
        {
            // History keeps the firm's name, so this compares names; a null firm never matches.
            if (firm == null) return false;
            foreach (EmploymentHistoryEntry entry in History)
                if (entry.Firm == firm.Name) return true;
            return false;
        }

        #endregion

    }

    /// <summary>
    /// An employee has a salary.
    /// </summary>
    [Serializable]
    public class Employee : Person
    {
        public Currency Salary;
        public DateTime JoinedOn;
        public Role Position;
        /// <summary>
        /// DateTime.MaxValue means no notice has been given; Resign sets it one month ahead.
        /// </summary>
        public DateTime LastDayInWork = DateTime.MaxValue;

        public Currency HourlyRate
        {
            // Yearly salary spread over 260 working days of 8 hours, e.g. 41,600 gives 20 per
            // hour.
            get { return Salary / 260 / 8; }
        }

        public SoftwareHouse Workplace
        {
            // Looks in the player's firm first, then in each competitor, on every call; null when
            // no firm lists this employee, for example after removal.
            get
            {
                if (Game.MyFirm.Employees.Contains(this)) return Game.MyFirm;
                foreach (Competition firm in Game.Competitions)
                    if (firm.Employees.Contains(this)) return firm;
                return null;
            }
        }


        /// <summary>
        /// The base constructor copies the person and closes any open history entry, then a new
        /// entry for this firm is appended. Array.Resize swaps in a new, longer array, so from here
        /// this employee's history no longer shares the array with the source person.
        /// </summary>
        public Employee(SoftwareHouse firm, Person person, Role position, Currency salary): base(person) 
        {
            JoinedOn = Game.Today;
            Position = position;
            Salary = salary;
            
            Array.Resize<EmploymentHistoryEntry>(ref History, History.Length + 1);
            History[History.Length - 1] =
                new EmploymentHistoryEntry(firm, salary, position);
        }

        public override Currency SalaryExpectation
        {
            get { return Salary * 1.1f; }
        }

        public bool IsResigned()
        {
            return this.LastDayInWork != DateTime.MaxValue;
        }

        public override void GoOneDay()
        {
            base.GoOneDay();  
        }

        public override void HalfYearEnd()
        {
            base.HalfYearEnd();
        }

        /// <summary>
        /// Returns a list of active projects where employee is assigned to any task, normal or overtime.
        /// </summary>
        /// <returns></returns>
        public List<Project> GetEmployeeAssignment()
        {
            // Only SoftwareProject instances count here, checked with IsAssigned; the current-day
            // variant below asks every project type through IsCurrentlyAssigned.
            List<Project> result = new List<Project>();
            foreach (Project project in Workplace.Projects)
                if (project is SoftwareProject && ((SoftwareProject)project).IsAssigned(this))
                    result.Add(project);

            return result;
        }

        /// <summary>
        /// Projects which the employee works on today.
        /// </summary>
        /// <returns></returns>
        public List<Project> GetEmployeeCurrentAssignment()
        {
            List<Project> result = new List<Project>();
            foreach (Project project in Workplace.Projects)
                if (project.IsCurrentlyAssigned(this))
                    result.Add(project);

            return result;
        }
        
        public string GetEmployeeAssignmentText()
        {
            // Names are joined with ", " in project order, e.g. two projects give "A, B"; with
            // none the text is "Unassigned".
            List<Project> project = this.GetEmployeeAssignment();
            if (project.Count == 0)
                return "Unassigned";
            string result = "";
            foreach (Project p in project)
            {
                if (result != "") result += ", ";
                result += p.Name;
            }
            return result;
        }

        public bool Unassigned()
        {
            return this.GetEmployeeAssignment().Count == 0;
        }

        public void Unassign()
        {
            // Asks every project of the workplace to drop this employee, assigned or not;
            // Workplace must not be null here.
            foreach (Project project in this.Workplace.Projects)
                project.RemovePerson(this);
        }

        public void Resign()
        {
            if (IsResigned()) return;
            // Notice runs one month; a second call keeps the first date.
            LastDayInWork = Game.Today.AddMonths(1);
        }

        public override void Retire()
        {
            // Leaves the firm before leaving Game.People, since Workplace is found through the
            // firms' employee lists.
            if (Workplace != null) Workplace.RemovePerson(this);
            base.Retire();
        }

        protected override void JustMarried()
        {
            base.JustMarried();
        }

        protected override void JustDivorced()
        {
            base.JustDivorced();
        }

        protected override void JustBabyBorn()
        {
            base.JustBabyBorn();
        }
    }

    /// <summary>
    /// A player employee has a planner and a motivation.
    /// </summary>
    [Serializable]
    public class PlayerEmployee : Employee
    {
        /// <summary>
        /// Per-partner acquaintance records; Age accumulates through ImproveRelation and feeds
        /// GetDifference.
        /// </summary>
        private List<PersonRelationship> Relationship = new List<PersonRelationship>();
        public Calendar Calendar = new Calendar();
        public Team Team
        {
            get { return Game.MyFirm.Teams.GetTeam(this); }
        }
        /// <summary>
        /// Starts at 255, outside the 0 to 5 range ComputeMotivation writes, so the motivation text
        /// stays empty until the first computation.
        /// </summary>
        public byte Motivation = 255;
        /// <summary>
        /// Remaining sick days, counted down once per workday in GoOneDay.
        /// </summary>
        private byte SickLeave;

        public PlayerEmployee(Person person, Role position, Currency salary) 
            : base(Game.MyFirm, person, position, salary) 
        { 
        }

        public void RemoveRelationship(Employee partner)
        {
            // Returns right after Remove so the foreach never steps a list changed during
            // enumeration, which would throw.
            foreach (PersonRelationship relation in Relationship)
                if (relation.Partner == partner) 
                {
                    this.Relationship.Remove(relation);
                    return;
                }
        }

        public void ImproveRelation(Employee partner, float value)
        {
            // Adds to an existing record for this partner, or creates one starting at the given
            // value.
            foreach (PersonRelationship relation in Relationship)
                if (relation.Partner == partner) { 
                    relation.Age = value + relation.Age; 
                    return; 
                }

            PersonRelationship newrel = new PersonRelationship();
            newrel.Partner = partner;
            newrel.Age = value;
            Relationship.Add(newrel);
        }

        public byte GetDifference(Employee partner)
        {
            byte partsimilarity = 0;
            foreach (PersonRelationship relation in Relationship)
                if (relation.Partner == partner) { 
                    // Convert.ToByte rounds to the nearest whole number with halves to even, e.g.
                    // Age 3 gives 1.5 → 2 and Age 7 gives 3.5 → 4.
                    partsimilarity = Convert.ToByte(relation.Age / 2f); 
                    break; 
                }

            // Four or more marks a fully known partner with no difference; with no record the
            // whole character difference is used.
            if (partsimilarity >= 4) return 0;

            if (partsimilarity == 0)
                return this.CompareCharacters(partner); //fresh acquaintances
            else
            {
                // Otherwise the per-trait differences are sorted ascending and the one at the
                // acquaintance index is taken, so 1 picks the second smallest and 3 the fourth.
                byte[] similarities = this.Character.Differences(partner.Character);
                Array.Sort<byte>(similarities);
                return similarities[partsimilarity];
            }
        }

        public Image GetMotivationIcon()
        {
            return ImageHelper.GetFace(Motivation);
        }

        public string GetMotivationText()
        {
            // Labels map motivation 0 to 5 in order, e.g. 3 is Average; higher values give empty
            // text.
            if (Motivation <= 5)
                return "Wants to leave,Dislikes job,Not motivated,Average,Motivated,Inspired".Split(',')[Motivation];
            else
                return "";
        }

        /// <summary>
        /// Recomputes Motivation on a 0 to 5 scale: a base score from the goal, capped by team
        /// cohesion, then shifted for firm cash, random noise, task fit, firm modifiers and PR,
        /// clamped and truncated to a byte.
        /// </summary>
        public void ComputeMotivation()
        {
            float result = 255; //Motivation should be calculated as float but must returned as byte

            Project project = null;
            Team team = Game.MyFirm.Teams.GetTeam(this);
            // Only the first of today's projects is used for the challenge and task-fit checks.
            if (this.GetEmployeeCurrentAssignment().Count > 0)
                project = this.GetEmployeeCurrentAssignment()[0];

            //1. Waste
            if (this.Goal == GoalType.Team)
            {
                // With the Team goal and a team the base stays 255 and is then cut to the team's
                // cohesion below.
                if (team == null) result = Rnd.Next(2);
            }
            else if (this.Goal == GoalType.Stability)
            {
                if (this.Workplace.Cash < 0) result = 0;
                else
                {
                    // Starts at 2 and moves one up per success and one down per failure among the
                    // last five softwares, e.g. four successes and one failure give 5.
                    result = 2;
                    for (int i = 0; i < 5 && i < this.Workplace.Softwares.Count; i++)
                        if (this.Workplace.Softwares[this.Workplace.Softwares.Count - i - 1].Success == false) result--;
                        else result++;
                }
            }
            else if (this.Goal == GoalType.Challange)
            {
                // Scales the challenge rate so that 0 maps to 1 and 5 maps to 5.
                if (project != null)
                    result = (float)project.ChallangeRate * 4 / 5 + 1;
                else
                    result = Rnd.Next(3);
            }
            else if (this.Goal == GoalType.Learning)
            {
                // Recent training is weighted 2 for internal training, 1 for self-learning and 4
                // for courses.
                float res = this.Calendar.FindLastTasks(ActivityCode.InternalTraining).Count * 2
                    + this.Calendar.FindLastTasks(ActivityCode.SelfLearning).Count
                    + this.Calendar.FindLastTasks(ActivityCode.TrainingCourse).Count * 4;
                int WorkDays = DateTimeHelper.DateDiff(this.JoinedOn, Game.Today);
                // In the first year the score is blended towards 20 by the part of the year not
                // yet worked, e.g. 100 days with 10 points give (20·265 + 10·100)/365 ≈ 17.3, and
                // then 17.3/20·3 ≈ 2.6.
                if (WorkDays < 365)
                    res = (20 * (365 - WorkDays) + res * WorkDays) / 365;
                result = res / 20 * 3;
            }
            else if (this.Goal == GoalType.Money)
            {
                Role role = Role.BestMatchingRole(this);
                Currency MarketPrice = role.MarketPrice();
                // Each 10 percent above the market price adds one to a base of 2, e.g. 110 percent
                // gives 3 and 80 percent gives 0; the int cast truncates.
                result = (int)(2 + (((this.Salary / MarketPrice) * 100 - 100) / 10));
            }

            // Cohesion caps the base score for every goal, not only Team.
            if (team != null && result > team.TeamCohesion)
                result = team.TeamCohesion;

            //3. Mood
            if (Game.MyFirm.Cash < 0)
                result--; 

            //4. Noise
            result += Rnd.Next() - 0.5f;

            //6. Task alignment
            if (project != null && project.GetCurrentActivities(this).Length > 0
                && !this.Position.IsPreferredTask(project.GetCurrentActivities(this)[0])) result -= 1;

            //7. Special In-Game Settings
            //- Motivation modifiers by Gifts & Scandals / Perks & Quirks etc.
            result += Game.MyFirm.Motivation.GetMotivation(this);

            //8. Firm's PR Modifier
            result += (this.Workplace.PR - 5f) / 4f;

            // PR shifts the score by (PR - 5) / 4, e.g. PR 9 adds 1; the result is clamped to 0..5
            // and the byte cast truncates, so 3.9 becomes 3.
            if (result < 0) result = 0;
            if (result > 5)
                result = 5;

            Motivation = (byte)result;
        }


        protected override void JustBabyBorn()
        {
            base.JustBabyBorn();
            // Ten sick days are booked from the next work day, and the player gets a mail.
            SickLeave = 10;
            this.Calendar.SetAllDays(Game.NextWorkDay, SickLeave, ActivityCode.SickLeave);

            this.NotifyPlayer("BabyBorn", this.Name);
        }

        public bool IsSick()
        {
            return SickLeave > 0;
        }

        public byte SickDays()
        {
            return SickLeave;
        }

        public override void Retire()
        {
            this.NotifyPlayer("Employee\\Retirement", this.Name);
            base.Retire();
        }

        /// <summary>
        /// Daily step: turns today's calendar tasks into project work or training, then on workdays
        /// may start an illness and counts sick leave down.
        /// </summary>
        public override void GoOneDay()
        {
            base.GoOneDay();

            CalendarDay day = this.Calendar.GetDay(Game.Today);
            if (day != null)
            {
                foreach (CalendarTask task in day)
                {
                    // Tasks whose activity takes a project parameter carry the project name in
                    // Parameters[0]; unknown project names are skipped.
                    if (CalendarTask.GetParameter(task.Activity) == "project")
                    {
                        if (task.Parameters != null && task.Parameters.Length > 0)
                        {
                            Project project = Game.Projects.GetProjectByName(task.Parameters[0]);
                            if (project != null)
                            {
                                // Work is measured in 8-hour days, scaled by the team factor when
                                // the team is on this project, by 0.75 below motivation 3 and
                                // halved after resigning, e.g. 8 hours at motivation 2 while
                                // resigned give 1 × 0.75 / 2 = 0.375.
                                float work = task.Length / 8f;
                                Team team = this.Team;
                                if (team != null && team.Project == project)
                                    work *= team.GetTeamWorkFactor();
                                if (this.Motivation < 3)
                                    work *= 0.75f;
                                if(this.IsResigned()) work /= 2;
                                project.WorkOnTask(this, task.Activity, work);
                            }
                        }
                    }
                    else if (task.Activity == ActivityCode.InternalTraining
                            || task.Activity == ActivityCode.TrainingCourse
                            || task.Activity == ActivityCode.SelfLearning)
                    {
                        // Training tasks must carry the skill ID and trainer level as their first
                        // two parameters.
                        byte skillId = Convert.ToByte(task.Parameters[0]);
                        float trainerLevel = Convert.ToSingle(task.Parameters[1]);
                        this.DoTraining(task.Activity, task.Length, skillId, trainerLevel);
                    }
                }
            }

            // Weekends still apply work and training, but get no illness roll and no sick-day
            // countdown.
            if (DateTimeHelper.IsOnWeekend(Game.Today)) return;

            // The daily illness chance grows with children as (Children + 1) × 0.383, e.g. about
            // 1.15 with two children.
            if (!this.IsSick() && Rnd.Chance((Children + 1) * 0.38314175f))
            {
                SickLeave = (byte)(Rnd.Next(Config.ILLNESS_MAX_LENGTH) + 1);
                this.Calendar.SetAllDays(Game.NextWorkDay, SickLeave, ActivityCode.SickLeave);
                DateTime till = DateTimeHelper.AddWorkDays(Game.Today, SickLeave);
                // With children, Rnd.Next(Children + 1) returning 0 turns the notice into a
                // children's illness; without children it is always the person's own.
                if (Children == 0 || Rnd.Next(Children + 1) != 0)
                {
                    this.NotifyPlayer("SickLeave", this.Name, till.ToShortDateString());
                }
                else
                    this.NotifyPlayer("KidsIll", this.Name, till.ToShortDateString());
            }
            // The countdown includes the day on which sick leave starts.
            if (SickLeave > 0) SickLeave--;

        }

        /// <summary>
        /// Participate in the status meeting and work on one of the projects assigned for today.
        /// </summary>
        public void PlanTheDay()
        {
            List<Project> projects = GetEmployeeCurrentAssignment();
            // On weekends only projects with both an overtime length and an overtime type set stay
            // in the list.
            if (DateTimeHelper.IsOnWeekend(Game.Today))
            {
                foreach (Project weekendProject in projects.ToArray())
                    if (weekendProject.OvertimeLength == OvertimeLengthEnum.None ||
                        weekendProject.OvertimeType == OvertimeTypeEnum.None)
                        projects.Remove(weekendProject);
            }

            //nothing to do today
            if (projects.Count == 0) return;

            Project project = projects[0];
            // One project is picked for the day when several are assigned.
            if (projects.Count > 1) project = projects[Rnd.Next(projects.Count - 1)];

            // The meeting is booked before the day's idle hours are read, so when it falls today
            // the work fills around it.
            this.ParticipateInStatusMeeting(project);
            
            ActivityCode[] acts = project.GetCurrentActivities(this);
            // Idle is used when the project has no current activity for this person.
            ActivityCode act = ActivityCode.Idle;
            if (acts.Length > 0) 
                act = acts[Rnd.Next(acts.Length - 1)];
            
            CalendarDay day = this.Calendar.GetDay(Game.Today);
            // An empty day gets one block starting at START_HOUR; otherwise only the free slots
            // within the working hours are filled.
            if (day == null)
            {
                this.Calendar.CreateTask(Game.Today, Config.START_HOUR, act, GetWorkingHours(project), project.Name);
                return;
            }

            List<CalendarTask> idles = day.GetIdleHours(GetWorkingHours(project));
            foreach (CalendarTask idle in idles)
                this.Calendar.CreateTask(Game.Today, idle.StartTime.Hour, act, idle.Length, project.Name);
        }

        /// <summary>
        /// Base 8 hours, 9 at motivation 4 and 11 at 5 or more; with overtime set, type Little
        /// lifts this to at least 9 and any other type gives 11.
        /// </summary>
        private byte GetWorkingHours(Project proj)
        {
            byte hours = 8;
            if (Motivation >= 5) hours += 3;
            if (Motivation == 4) hours += 1;

            if (proj.OvertimeLength == OvertimeLengthEnum.None || proj.OvertimeType == OvertimeTypeEnum.None)
                return hours;
            
            if (proj.OvertimeType == OvertimeTypeEnum.Little)
            {
                if (hours < 9) return 9;
                return hours;
            }
            return 11;
        }

        private void ParticipateInStatusMeeting(Project proj)
        {
            DateTime meet = proj.GetNextStatusMeeting();
            // DateTime.MinValue means the project has no upcoming meeting; the one-hour slot is
            // booked only if the calendar is free then.
            if (meet == DateTime.MinValue) return;
            if(this.Calendar.IsAvailable(meet, 1, null))
                this.Calendar.CreateTask(meet, ActivityCode.Statusmeeting, 1, proj.Name);
        }

        private void NotifyPlayer(string Message, params string[] parameters)
        {
            MailBox.ReceiveMail(Message, parameters);
        }

        private void DoTraining(ActivityCode code, byte hours, byte SkillId, float TrainerLevel)
        {
            // Hours beyond 8 count as 8. Self-learning gives a chance of 20·hours/8 for +0.02,
            // with integer division, so 4 hours give 10. A course always gives 0.02·hours/8.
            // Internal training gives the same amount but never lifts the level above the
            // trainer's, e.g. 2.99 under a 3.0 trainer gains only 0.01.
            byte multiplier = hours > 8 ? (byte)8 : hours;
            if (code == ActivityCode.SelfLearning)
            {
                if (Rnd.Chance(20 * multiplier / 8))
                    this.Skills.ImproveSkill(SkillId, 0.02f);
            }
            else if (code == ActivityCode.TrainingCourse)
            {
                this.Skills.ImproveSkill(SkillId, 0.02f * multiplier / 8);
            }
            else if (code == ActivityCode.InternalTraining)
            {
                float level = this.Skills.GetSkillLevel(SkillId);
                if (level < TrainerLevel)
                {
                    float improve = 0.02f * multiplier / 8;
                    if (level + improve > TrainerLevel) improve = TrainerLevel - level;
                    this.Skills.ImproveSkill(SkillId, improve);
                }
            }
        }
   }
}
