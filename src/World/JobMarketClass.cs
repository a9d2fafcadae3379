/*
 * Runs a simulated job market. It holds job ads, pending and accepted job offers, and a salary
 * table keyed by role. Initialize fills the salaries from GDP per head scaled by role level, and
 * YearEnd raises them with GDP growth. GoOneDay is the daily step: it closes and purges ads, lets
 * people who are out of work or leaving apply to ads, settles offers that have matured, and hires
 * people once their start date arrives. WeekEnd posts random ads that have no firm, and MonthEnd
 * retires long-term unemployed people when unemployment runs high and adds graduates in May.
 */
namespace Entrepreneur.World {
    using System;
    using System.Collections.Generic;

    [System.Serializable()]
    public class JobMarketClass {
        public List<JobAd> JobAds = new List<JobAd>();
        public List<JobOffer> JobOffers = new List<JobOffer>() {
        };
        public Dictionary<Role, Currency> SalaryList = new Dictionary<Role, Currency>();
        /// <summary>
        /// Returns the highest salary among the listed roles that role.IsRoleIncluded accepts, or 0
        /// when nothing matches, as with an empty table before Initialize.
        /// </summary>
        public Currency GetMarketPrice(Role role) {
            Currency ret = 0;
            foreach (Role r in SalaryList.Keys) {
                if (role.IsRoleIncluded(r) && (ret < SalaryList[r])) {
                    ret = SalaryList[r];
                }
            }
            return ret;
        }
        public void Initialize() {
            // Clearing first lets Initialize run again without Add meeting keys that are already
            // present.
            SalaryList.Clear();
            Role role;
            Currency salary;
            byte level;
            foreach (byte roleID in Role.RoleIDs()) {
                role = new Role(roleID);
                salary = Game.Economy.GDPPerHead;
                level = role.GetLevel();
                // Salary multipliers by level: 0 gets half, 1 gets three quarters, 3 gets double,
                // and any other level (such as 2) gets plain GDP per head. With GDP per head of
                // 40000, level 0 gets 20000 and level 3 gets 80000.
                if (level == 0) {
                    salary *= 0.5;
                } else if (level == 1) {
                    salary *= 0.75;
                } else if (level == 3) {
                    salary *= 2;
                }
                SalaryList.Add(role, salary);
            }
        }
        /// <summary>
        /// Get the current offer if exists
        /// </summary>
        public JobOffer GetOffer(SoftwareHouse firm, Person p) {
            // Returns the first offer matching both firm and candidate, or null if there is none.
            foreach (JobOffer jo in JobOffers) {
                if (jo.Firm == firm && jo.Candidate == p) {
                    return jo;
                }
            }
            return null;
        }
        /// <summary>
        /// Get my outgoing Job Offers
        /// </summary>
        public JobOffer[] ListMyOffers(SoftwareHouse firm) {
            List<JobOffer> ret = new List<JobOffer>();
            foreach (JobOffer jo in JobOffers) {
                if (jo.Firm == firm) {
                    ret.Add(jo);
                }
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Get the Job Offers made to a person
        /// </summary>
        public JobOffer[] ListMyOffers(Person person) {
            List<JobOffer> ret = new List<JobOffer>();
            foreach (JobOffer jo in JobOffers) {
                if (jo.Candidate == person) {
                    ret.Add(jo);
                }
            }
            return ret.ToArray();
        }
        /// <summary>
        /// Get the Job Ads placed by my company
        /// </summary>
        public List<JobAd> ListMyAds(SoftwareHouse firm) {
            List<JobAd> ret = new List<JobAd>();
            foreach (JobAd ad in Game.JobMarket.JobAds) {
                if (ad.Firm == firm) {
                    ret.Add(ad);
                }
            }
            return ret;
        }
        /// <summary>
        /// list all unemployed
        /// </summary>
        public static PersonList Unemployed() {
            return Game.Unemployed();
        }
        public void PlaceAd(JobAd ad) {
            JobAds.Add(ad);
        }
        public void RemoveAd(JobAd ad) {
            // Clears the ad's person lists before dropping the ad, so the removed ad keeps no
            // references to candidates.
            ad.Candidates.Clear();
            ad.HasSeen.Clear();
            ad.Interviewed.Clear(); ;
            JobAds.Remove(ad);
        }
        public void GoOneDay() {
            // Iterates a snapshot because RemoveAd changes JobAds inside the loop. An open ad that
            // has expired is closed. A closed ad is removed 45 days after expiry, or sooner once
            // it has no candidates. Because of the else-if chain, removal is checked on a later
            // day than the close.
            foreach (JobAd ad in JobAds.ToArray()) {
                if (ad.Open && ad.ExpiresOn <= Game.Today) {
                    ad.CloseAd();
                } else if (!ad.Open && ad.ExpiresOn.AddDays(45) <= Game.Today) {
                    RemoveAd(ad);
                } else if (!ad.Open && ad.Candidates.Count == 0) {
                    RemoveAd(ad);
                }
            }
            //People seek job
            if (!DateTimeHelper.IsOnWeekend(Game.Today) && Rnd.Chance(50)) {
                foreach (Person p in Game.People) {
                    if (p is UnemployedPerson || p is Employee && ((Employee)p).IsResigned() || p is PlayerEmployee && ((PlayerEmployee)p).Motivation <= 1) {
                        LookForJob(p);
                    }
                }
            }
            //People accept the best Job Offers that maturated
            foreach (JobOffer offer in JobOffers.ToArray()) {
                if (!offer.Accepted && offer.ExpiresOn <= Game.Today) {
                    if (IsBestOffer(offer)) {
                        AcceptJob(offer);
                    } else {
                        if (offer.Firm == Game.MyFirm) {
                            MailBox.ReceiveMail("CandidateRejectsOffer", offer.Candidate.Name);
                        }
                        JobOffers.Remove(offer);
                    }
                } else
                    if (offer.Accepted && offer.WorkStartsOn <= Game.Today) {
                    offer.Firm.HirePerson(offer.Candidate, offer.Position, offer.Salary);
                    // Taking the new hire out of every ad's Candidates and Interviewed lists stops
                    // other ads from still treating them as an applicant.
                    foreach (JobAd ad in JobAds) { ad.Candidates.Remove(offer.Candidate); ad.Interviewed.Remove(offer.Candidate); }
                    JobOffers.Remove(offer);
                }
            }
        }

        public void WeekEnd() {
            //Randomly advertise some job posts
            if (Rnd.Chance(46.153846f)) {
                byte[] roles = Role.RoleIDs();
                Role r = new Role(roles[Rnd.Next(roles.Length - 1)]);
                JobAd ad = new JobAd(null, r, r.MarketPrice() * 0.9f, r.MarketPrice() * 1.1f, false);
                Game.JobMarket.PlaceAd(ad);
            }
        }
        public void MonthEnd() {
            //Workers can't find job after 6 months -> removed from the game
            float target = 0;
            if (StatisticsUnemploymentRate() > Game.Economy.UnemploymentRate + 0.01f) {
                target = StatisticsTotalPeople() * 0.01f;
            }
            if (target > 0) {
                //First remove all people can't find job after 6 months
                foreach (Person p in Game.Unemployed().ToArray()) {
                    UnemployedPerson up = (UnemployedPerson)p;
                    if (up.UnemployedSince.AddMonths(Config.CAREER_CHANGE_UNEMPLOYMENT_MONTHS) <= Game.Today && !up.HasAcceptedJobOffer()) {
                        Console.WriteLine(up.Name + " found no job");
                        up.Retire();
                        target--;
                        if (target <= 0) {
                            break;
                        }
                    }
                }
                //Then new unemployeds
                if (target > 0) {
                    foreach (Person p in Game.Unemployed().ToArray()) {
                        UnemployedPerson up = (UnemployedPerson)p;
                        if (up.UnemployedSince.AddMonths(1) <= Game.Today && !up.HasAcceptedJobOffer()) {
                            Console.WriteLine(up.Name + " found no job");
                            up.Retire();
                            target--;
                            if (target <= 0) {
                                break;
                            }
                        }
                    }
                }
            }
            //Migrations: new people during May
            if (Game.Today.Month == 5) {
                // Adds 5% of the population, truncated: 1000 people give 50. Below 20 people this
                // is 0, but the news item is still created.
                int newPeeps = (int)(StatisticsTotalPeople() * 0.05f);
                Game.NewsCenter.CreateNews(NewsType.GraduateInvasion, NewsSection.HR, newPeeps.ToString());
                while (newPeeps > 0) {
                    newPeeps--;
                    Person.GeneratePerson(true);
                }
            }
        }
        public void YearEnd() {
            // Multiplies each role's salary by 1 + GDPIncrease, so 40000 at 0.02 becomes 40800.
            // The indexer read needs every role from RoleIDs to be in SalaryList, as Initialize
            // ensures.
            foreach (byte roleID in Role.RoleIDs()) {
                Role role = new Role(roleID);
                this.SalaryList[role] *= 1 + Game.Economy.GDPIncrease;
            }
        }
        private void AcceptJob(JobOffer jo) {
            // Work starts tomorrow if StartImmediately is set, otherwise in 14 days. A current
            // employee is made to resign first, and the start is pushed to the day after
            // LastDayInWork if that falls later.
            DateTime workStarts = Game.Today.AddDays(jo.StartImmediately ? 1 : 14);
            if (jo.Candidate is Employee) {
                Employee e = (Employee)jo.Candidate;
                if (!e.IsResigned()) {
                    e.Resign();
                    if (e.Workplace is PlayerCompany) {
                        MailBox.ReceiveMail(@"Events\EmployeeResignation", jo.Candidate.Name, Game.Player.Name);
                    }
                }
                //Misc other values will be set automatically when resigned, including unpaidSalary and such
                if (e.LastDayInWork > workStarts) {
                    //Not to ruin our employees
                    workStarts = e.LastDayInWork.AddDays(1);
                }
            }
            jo.WorkStartsOn = workStarts;
            jo.Accepted = true;
            if (jo.Firm == Game.MyFirm) {
                // The mail says "tomorrow" only when the start date is exactly the next day;
                // otherwise it shows the short date.
                MailBox.ReceiveMail("CandidateHired", jo.Candidate.Name, workStarts == Game.Today.AddDays(1) ? "tomorrow" : workStarts.ToShortDateString());
            }
        }
        private bool IsBestOffer(JobOffer jo) {
            // An offer loses if its candidate has left Game.People, if another offer to the same
            // candidate is already accepted, or if Candidate.CompareOffers ranks any rival offer
            // below zero against it.
            if (!Game.People.Contains(jo.Candidate)) {
                return false;
            }
            foreach (JobOffer jo2 in JobOffers) {
                if (jo2 != jo && jo2.Candidate == jo.Candidate) {
                    if (jo2.Accepted) {
                        return false;
                    } else if (jo.Candidate.CompareOffers(jo2, jo) < 0) {
                        return false;
                    }
                }
            }
            return true;
        }
        private void LookForJob(Person person) {
            // People who already have any offer, or who are aged 39.5 or more, do not search.
            if (ListMyOffers(person).Length > 0) {
                return;
            }
            if (person.Age >= 39.5f) {
                return;
            }
            foreach (JobAd ad in JobAds) {
                // Each open firm ad is considered with Rnd.Chance(4). The person is marked as
                // having seen the ad before interest is checked, so they look at each ad only
                // once, whether or not they apply.
                if (ad.Open && ad.Firm != null && Rnd.Chance(4) && !ad.HasSeen.ContainsName(person)) {
                    ad.HasSeen.Add(person);
                    if (ad.IsInterested(person)) {
                        ad.Apply(person);
                    }
                }
            }
        }
        /// <summary>
        /// Count of population
        /// </summary>
        public int StatisticsTotalPeople() {
            return Game.People.Count;
        }
        /// <summary>
        /// Total count of employees
        /// </summary>
        public int StatisticsTotalEmployed() {
            int num = 0;
            foreach (Person p in Game.People) {
                if (p is Employee) {
                    num++;
                }
            }
            return num;
        }
        /// <summary>
        /// Total count of "sought for jobs" unemployeds
        /// </summary>
        public int StatisticsTotalUnemployed() {
            // Counts only unemployed people with no offer who have been out of work for at least a
            // month, so the newly unemployed are left out.
            int num = 0;
            foreach (Person p in Game.People) {
                if (p is UnemployedPerson) {
                    UnemployedPerson up = (UnemployedPerson)p;
                    if (!up.HasJobOffer() && up.UnemployedSince.AddMonths(1) <= Game.Today) {
                        num++;
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Unemployment rate
        /// </summary>
        public float StatisticsUnemploymentRate() {
            // With zero people this is 0/0, giving NaN in float. The comparison in MonthEnd is
            // then false, so no retirements happen.
            return ((float)this.StatisticsTotalUnemployed()) / ((float)this.StatisticsTotalPeople());
        }
    }
}
