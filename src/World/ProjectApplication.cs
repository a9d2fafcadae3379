/*
 * Represents a software house's bid on one SalesProject, worked through in stages. Estimation work
 * produces candidate project plans, and the firm picks one and sets a contingency. Offer work then
 * fixes a content score, presentation work fixes a presentation score, and finally the bid is
 * applied. Status reads these fields in that same order to report the current stage. The owning
 * project is found by searching Game.BusinessOpportunities, so Project returns null once the sales
 * project leaves Game.Projects, and the work methods read Project while it is still listed.
 */
using System;

namespace Entrepreneur.World
{
    [Serializable]
    public class ProjectApplication : EvaluationEntry
    {
        public string Methodology = "";
        public Work EstimationWork;
        public Risk EstimationRisk = new Risk(Level.Certain);
        public Work OfferWork;
        public Work PresentationWork;
        public ProjectPlan[] Estimations;
        public ProjectPlan Plan;
        /// <summary>
        /// Index into Estimations, where -1 means no plan has been picked. GenerateProjectPlan then
        /// falls back to the first plan.
        /// </summary>
        public int SelectedEstimation = -1;
        /// <summary>
        /// Percentage added to the plan's time, where a negative value means not set. While it is
        /// unset, Status stays at EstimationReady and GenerateProjectPlan uses 10.
        /// </summary>
        public float Contingency = -1;
        public int ProfitMargin = 100; //percentage
        public bool Applied = false;
        public bool WorkStarted = false;
        public float Content
        {
            get { return content; }
            set { content = value; }
        }
        public float Presentation
        {
            get { return presentation; }
            set { presentation = value; }
        }
        public TechnicalArchitecture Architecture;
        public Currency AskingPrice;
        public Currency LicenseFee;

        private float content;
        /// <summary>
        /// float.MinValue marks the presentation as not yet done until WorkOnPresentation sets a
        /// score.
        /// </summary>
        private float presentation = float.MinValue;

        public byte NumberOfChange = 3;

        public ProjectApplication(SoftwareHouse firm, SalesProject project)
            : base(firm)
        {
            EstimationWork = new Work(project.EstimationWorkAmount);
            OfferWork = new Work(project.OfferWorkAmount);
            PresentationWork = new Work(5f);

            Architecture = new TechnicalArchitecture(project.Layers);
            if (project.TechnicalRestrictions != null)
                Architecture.Recommend(project.TechnicalRestrictions);
        }

        public SalesProject Project
        {
            get
            {
                foreach (SalesProject p in Game.BusinessOpportunities)
                    foreach (ProjectApplication a in p.Applications)
                        if (a == this)
                            return p;
                return null;
            }
        }

        public ProjectApplicationStatus Status
        {
            get
            {
                // Checks run from the earliest stage to the latest and return at the first unmet
                // one. For example, a finished estimation with no plan chosen gives
                // EstimationReady.
                if (this.Methodology == "" || !IsAllLayerSet() || !WorkStarted) return ProjectApplicationStatus.New;

                if (!EstimationWork.IsReady() || Estimations == null)
                    return ProjectApplicationStatus.StartWork;

                if (Plan == null || Contingency < 0)
                    return ProjectApplicationStatus.EstimationReady;

                if (!OfferWork.IsReady())
                    return ProjectApplicationStatus.EstimationSelected;

                if (!Applied)
                    return ProjectApplicationStatus.OfferReady;

                return ProjectApplicationStatus.Applied;
            }
        }

        public ProjectPlan SelectedEstimationPlan
        {
            get
            {
                if (Estimations == null || SelectedEstimation < 0) return null;
                if (Estimations.Length <= SelectedEstimation) return null;
                return Estimations[SelectedEstimation];
            }
        }

        /// <summary>
        /// Requires Estimations to exist. Scales the chosen plan's time by 1 + Contingency/100, so
        /// 20 gives 1.2 and an unset value gives 1.1.
        /// </summary>
        public ProjectPlan GenerateProjectPlan()
        {
            ProjectPlan pp = null;
            if (SelectedEstimation >= 0)
                pp = Estimations[SelectedEstimation];
            if (pp == null)
                pp = Estimations[0];
            float scale = 1 + (Contingency < 0 ? 10f : Contingency) / 100;
            ProjectPlan result = pp.ScaleTimePlan(scale, true);
            // Compares references, so a chosen fourth entry matches whichever plan it is the same
            // object as. The risk is 100 minus the accuracy, using modifier 0 for the base plan,
            // -2 for the 80% plan and +2 for the 140% plan.
            if (pp == Estimations[0])
                EstimationRisk = (Risk)(100 - GetEstimationAccuracy(0));
            else if (pp == Estimations[1])
                EstimationRisk = (Risk)(100 - GetEstimationAccuracy(-2));
            else if (pp == Estimations[2])
                EstimationRisk = (Risk)(100 - GetEstimationAccuracy(2));

            return result;
        }

        /// <summary>
        /// Do work on Estimation.
        /// </summary>
        /// <param name="amount">How much work you would like to put in.</param>        
        public void WorkOnEstimation(float amount)
        {
            // Does nothing until WorkStarted is set, and nothing once the estimation work is
            // complete.
            if (EstimationWork.IsReady() || !WorkStarted) return; //no more estimation needed

            EstimationWork.AmountCompleted += amount;

            if (EstimationWork.IsReady())
            {
                // Only the player firm gets mail, naming the first responsible person.
                if (Firm == Game.MyFirm)
                    MailBox.ReceiveMail("EstimationReady", EstimationWork.Responsibles[0].ToString(), this.Project.Name);

                // Builds three plans from the project's coding work: as quoted, at 80% and at
                // 140%. The fourth entry is the same object as one of these. It is the 80% plan if
                // accuracy at -2 is at least 60, otherwise the base plan if accuracy at 0 is at
                // least 60, otherwise the 140% plan. For example, accuracies of 50 and 60 pick the
                // base plan.
                Estimations = new ProjectPlan[4];

                Estimations[0] = new ProjectPlan(Project.ProposedStartDate, Methodology, Project.CodingWorkAmount, this.Project.DocumentationRequired, this.Project.TrainingRequired);
                Estimations[1] = new ProjectPlan(Project.ProposedStartDate, Methodology, Project.CodingWorkAmount * 0.8f, this.Project.DocumentationRequired, this.Project.TrainingRequired);
                Estimations[2] = new ProjectPlan(Project.ProposedStartDate, Methodology, Project.CodingWorkAmount * 1.4f, this.Project.DocumentationRequired, this.Project.TrainingRequired);
                Estimations[3] = Estimations[1];
                if (GetEstimationAccuracy(-2) < 60)
                {
                    Estimations[3] = Estimations[0];
                    if (GetEstimationAccuracy(0) < 60)
                    {
                        Estimations[3] = Estimations[2];
                    }
                }
            }
        }

        /// <summary>
        /// Do work on offer.
        /// </summary>
        public void WorkOnOffer(float amount)
        {
            if (OfferWork.IsReady()) return;
            OfferWork.AmountCompleted += amount;

            if (OfferWork.IsReady())
            {
                if (Firm == Game.MyFirm)
                    MailBox.ReceiveMail("OfferReady", OfferWork.Responsibles[0].ToString(), this.Project.Name);

                Employee e = ((Employee)(OfferWork.Responsibles[0]));

                // The content score comes from the first responsible employee. It sums their
                // project expertise, their presentation skill at the project's challenge rate and
                // the architecture's content modifier. Careful 4 adds 2 and Careful 3 adds 1.
                content = GetProjectExpertise(e)
                          + e.GetSkillLevel(SkillLibrary.PRESENTATION, this.Project.ChallangeRate)
                          + this.Architecture.ContentModifier();

                if (e.Character[Characteristics.Careful] == 4) content += 2;
                else if (e.Character[Characteristics.Careful] == 3) content += 1;

            }
        }

        public void WorkOnPresentation(float amount)
        {
            if (PresentationWork.IsReady()) return;
            PresentationWork.AmountCompleted += amount;

            if (PresentationWork.IsReady())
            {
                if (Firm == Game.MyFirm)
                    MailBox.ReceiveMail("PresentationReady", PresentationWork.Responsibles[0].ToString(), this.Project.Customer.Name, this.Project.Name);

                Employee e = ((Employee)(PresentationWork.Responsibles[0]));

                // The presentation score adds the first responsible employee's presentation skill
                // to the architecture's presentation modifier. Imaginary 4 adds 2 and Imaginary 3
                // adds 1.
                presentation = e.GetSkillLevel(SkillLibrary.PRESENTATION, this.Project.ChallangeRate)
                          + this.Architecture.PresentationModifier();

                if (e.Character[Characteristics.Imaginary] == 4) presentation += 2;
                else if (e.Character[Characteristics.Imaginary] == 3) presentation += 1;
            }
        }

        /// <summary>
        /// Calculate the accuracy of the estimation(percentage). Return -1 on error.
        /// </summary>
        public int GetEstimationAccuracy(int modifier)
        {
            // Uses the first person on the estimation work and returns -1 when there is none.
            if (EstimationWork.Responsibles.Count == 0) return -1;
            Employee estimator = (Employee)(EstimationWork.Responsibles[0]);
            if (estimator == null) return -1;

            float ability = GetProjectExpertise(estimator)
                            + modifier;
            // A low Imaginary trait helps estimating: a value of 0 adds 2 to ability and 1 adds 1.
            if (estimator.Character[Characteristics.Imaginary] == 0) ability += 2;
            if (estimator.Character[Characteristics.Imaginary] == 1) ability += 1;

            int accuracy = EstimationSkillToRisk(ability);

            // The accuracy is halved when Game.MyFirm's motivation records EstimatorFired for this
            // estimator. Integer division means 75 becomes 37.
            if (Game.MyFirm.Motivation.HasMotivation(MotivationType.EstimatorFired, estimator))
                accuracy /= 2;

            return accuracy;
        }

        private float GetProjectExpertise(Employee emp)
        {
            return Architecture.GetExpertise(emp, Project.ChallangeRate);
        }

        /// <summary>
        /// Maps the rounded skill to an accuracy percentage: -1 or less gives 0, 0 gives 5, 1 gives
        /// 15, 2 gives 35, 3 gives 50, 4 gives 60 and 5 gives 75. Above 5, each level adds 5, so 7
        /// gives 85. Math.Round rounds halves to even, so 2.5 counts as 2.
        /// </summary>
        private int EstimationSkillToRisk(float skillLevel)
        {
            int i = (int)Math.Round(skillLevel);
            if (i <= -1) return 0;
            else if (i <= 0) return 5;
            else if (i <= 1) return 15;
            else if (i <= 2) return 35;
            else if (i <= 3) return 50;
            else if (i <= 4) return 60;
            else if (i <= 5) return 75;
            return 75 + (i - 5) * 5;
        }

        public void GetTechnology(Layers layer, out byte OS, out byte Tech)
        {
            Architecture.GetTechnology(layer, out OS, out Tech);
        }

        public void SetTechnology(Layers layer, byte OS, byte Tech)
        {
            Architecture.SetTechnology(layer, OS, Tech);
        }

        public bool IsAllLayerSet()
        {
            return Architecture.IsAllLayerSet();
        }
    }
}
