/*
 * Builds and applies the player's answers to event mails: ListOptions and PerformOption both
 * branch on mail.Reply and hand the mail to a matching List/Perform pair. A List method returns a
 * dictionary from a short option key to the reply text shown to the player. Its Perform partner
 * takes one of those keys and changes game state: employees, project plans and baselines, prices,
 * risk modifiers, customer relationship, PR or job ads. The keys a List method adds must match the
 * strings its Perform partner tests, and each pair casts mail.ReplyObject to the type it expects,
 * so a mail built with the wrong object type fails with InvalidCastException. Some Perform
 * branches post a new event mail of the same reply type through MailBox.ReceiveEventMail, so the
 * player answers the same event again.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    static class ReplyManager {
        /// <summary>
        /// Unhandled reply types fall through to an empty dictionary rather than throwing, so a
        /// mail with no listed handler simply offers no options.
        /// </summary>
        public static Dictionary<string, string> ListOptions(Mail mail) {
			if (mail.Reply == ReplyType.EmployeeResign) {
				return ListEmployeeResignOptions(mail);
			}
			else if (mail.Reply == ReplyType.DeliveryDateMissed) {
				return ListDeliveryDateMissedOptions(mail);
			}
			else if (mail.Reply == ReplyType.TaskDeadlineMissed) {
				return ListTaskDeadlineMissedOptions(mail);
			}
			else if (mail.Reply == ReplyType.DecisionDelay) {
				return ListDecisionDelay(mail);
			}
			else if (mail.Reply == ReplyType.PartsDelay) {
				return ListPartsDelay(mail);
			}
			else if (mail.Reply == ReplyType.EstimationFailed) {
				return ListEstimationFailed(mail);
			}
			else if (mail.Reply == ReplyType.ScopeCreep) {
				return ListScopeCreep(mail);
			}
			else if (mail.Reply == ReplyType.SwDefects) {
				return ListSwDefects(mail);
			}
			else if (mail.Reply == ReplyType.ScopeGap) {
				return ListScopeGap(mail);
			}
			else if (mail.Reply == ReplyType.DependencyChange) {
				return ListDependencyChange(mail);
			}
			else if (mail.Reply == ReplyType.IntegrationDefect) {
				return ListIntegrationDefect(mail);
			}
			else if (mail.Reply == ReplyType.SwQuality) {
				return ListSwQuality(mail);
			}
			else if (mail.Reply == ReplyType.JobInterview) {
				return ListJobInterview(mail);
			}
			else if (mail.Reply == ReplyType.CandidateAppliedJob) {
				return ListCandidateAppliedJob(mail);
			}
			else {
                return new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Uses the same branch order as ListOptions, but an unhandled reply type throws
        /// NotImplementedException carrying the enum name instead of being ignored.
        /// </summary>
        public static void PerformOption(Mail mail, string option) {
			if (mail.Reply == ReplyType.EmployeeResign) {
				PerformEmployeeResign(mail, option);
			}
			else if (mail.Reply == ReplyType.DeliveryDateMissed) {
				PerformDeliveryDateMissed(mail, option);
			}
			else if (mail.Reply == ReplyType.TaskDeadlineMissed) {
				PerformTaskDeadlineMissed(mail, option);
			}
			else if (mail.Reply == ReplyType.DecisionDelay) {
				PerformDecisionDelay(mail, option);
			}
			else if (mail.Reply == ReplyType.PartsDelay) {
				PerformPartsDelay(mail, option);
			}
			else if (mail.Reply == ReplyType.EstimationFailed) {
				PerformEstimationFailed(mail, option);
			}
			else if (mail.Reply == ReplyType.ScopeCreep) {
				PerformScopeCreep(mail, option);
			}
			else if (mail.Reply == ReplyType.SwDefects) {
				PerformSwDefects(mail, option);
			}
			else if (mail.Reply == ReplyType.ScopeGap) {
				PerformScopeGap(mail, option);
			}
			else if (mail.Reply == ReplyType.DependencyChange) {
				PerformDependencyChange(mail, option);
			}
			else if (mail.Reply == ReplyType.IntegrationDefect) {
				PerformIntegrationDefect(mail, option);
			}
			else if (mail.Reply == ReplyType.SwQuality) {
				PerformSwQuality(mail, option);
			}
			else if (mail.Reply == ReplyType.JobInterview) {
				PerformJobInterview(mail, option);
			}
			else if (mail.Reply == ReplyType.CandidateAppliedJob) {
				PerformCandidateAppliedJob(mail, option);
			}
			else {
                throw new System.NotImplementedException(mail.Reply.ToString());
            }
        }


        /// <summary>
        /// The promote option appears only while the position level is below 3: an employee at
        /// level 2 sees four options, one at level 3 sees three.
        /// </summary>
        public static Dictionary<string, string> ListEmployeeResignOptions(Mail mail) {
            Employee e = (Employee)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string,string>();
            options.Add("go", "Go away!");
            options.Add("convince", "Please stay, we need you.");
            options.Add("raisesalary", "Are you looking for more money? If you stay, I will give you 10% more.");
            if (e.Position.GetLevel() < 3) {
                options.Add("promote", "If you decide to stay with us, you will be promoted");
            }
            return options;
        }

        /// <summary>
        /// Each option mutates the Employee stored as the mail's ReplyObject directly; unknown keys
        /// throw.
        /// </summary>
        public static void PerformEmployeeResign(Mail mail, string option) {
            Employee e = (Employee)mail.ReplyObject;
            if (option == "go") {
                e.Resign();
            } else if (option == "convince") {
                // The convince option may fail: when the Rnd.Chance(50) roll does not succeed, the
                // employee resigns anyway after a blocking message box tells the player.
                if (Rnd.Chance(50)) {
                    Game.MyFirm.Motivation.AddPersonMotivation(MotivationType.PersonalComulativeMotivation, 1, 1.0f, e);
                } else {
                    System.Windows.Forms.MessageBox.Show("The employee decided not to stay");
                    e.Resign();
                }
            } else if (option == "raisesalary") {
                // The raise matches the 10% in the reply text, for example a salary of 1000
                // becomes 1100.
                e.Salary *= 1.1f;
            } else if (option == "promote") {
                // Level 0 cannot go through Promote, so it is given a freshly built Role(10);
                // every other level is promoted to the next level number.
                if (e.Position.GetLevel() == 0) {
                    e.Position = new Role(10);
                } else {
                    // The next level is cast to byte before being passed to Promote.
                    byte level = (byte)(e.Position.GetLevel() + 1);
                    e.Position = e.Position.Promote(level);
                }
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListDeliveryDateMissedOptions(Mail mail) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            // The date shown in the reply comes from a preview scaled by 1.5 with the second
            // argument false, while PerformDeliveryDateMissed scales with true; the preview plan
            // itself is discarded.
            ProjectPlan iflate_plan = sw.OriginalPlan.ScaleTimePlan(1.5f, false);
            string deadline = iflate_plan.EndDate().ToShortDateString();
            Dictionary<string, string> options = new Dictionary<string,string>();
            // Projects with a fixed deadline cannot be rescheduled, so they are offered only the
            // cancel option.
            if (!sw.FixedDeadline) {
                options.Add("penalty", "We are sorry for the delay. The 10% penalty is rightful and let's re-schedule the delivery for " + deadline);
                options.Add("yourfault", "You caused the delay! We won't pay any penalty, but if you want the software it will be ready by " + deadline);
            }
            options.Add("cancel", "No chance to finish this project, let's stop it.");            
            return options;
        }

        /// <summary>
        /// Unknown keys are not rejected here; anything other than the three keys leaves the
        /// project unchanged.
        /// </summary>
        public static void PerformDeliveryDateMissed(Mail mail, string option) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            if (option == "penalty") {
                // Accepting the penalty stretches the baseline plan by 1.5 and cuts the price by
                // 10%, for example 10000 becomes 9000.
                sw.OriginalPlan = sw.OriginalPlan.ScaleTimePlan(1.5f, true);
                sw.Price *= 0.9f;
            } else if (option == "yourfault") {
                // Blaming the customer costs 1 relationship point whatever the outcome of the 50%
                // roll that follows.
                Game.MyFirm.ChangeRelationship(sw.Customer, -1f);
                if (Rnd.Chance(50)) {
                    sw.OriginalPlan = sw.OriginalPlan.ScaleTimePlan(1.5f, true);
                } else {
                    // A failed roll rewrites the option to cancel so the separate if below also
                    // runs; that branch then costs another 2 relationship points and 1 PR, 3
                    // points in all.
                    option = "cancel";
                    System.Windows.Forms.MessageBox.Show("The customer was upset and cancelled the agreement");
                }
            }
            // This test is deliberately a separate if rather than an else branch, so it catches
            // both a direct cancel and a yourfault reply that turned into one.
            if (option == "cancel") {
                Game.MyFirm.PR -= 1;
                Game.MyFirm.ChangeRelationship(sw.Customer, -2f);
                Game.RemoveProject(sw);
            }
        }

        public static Dictionary<string, string> ListTaskDeadlineMissedOptions(Mail mail) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string,string>();
            // Doing nothing is always offered, so the dictionary is never empty.
            options.Add("nothing", "Hope it will go fine");
            // Overtime offers only go up a step: a project already on weekends gets neither, one
            // on evenings gets only weekends, any other setting gets both.
            if (sw.OvertimeType != OvertimeTypeEnum.Weekends) {
                if (sw.OvertimeType != OvertimeTypeEnum.Evenings) {
                    options.Add("workevenings", "Please work harder to meet the next deadline.");
                }
                options.Add("workweekend", "You must work on the weekend because the project is in trouble.");
            }
            // Pulling in unassigned staff is offered only while at least one unassigned employee
            // exists.
            if (Game.MyFirm.GetUnassignedEmployee().Count > 0) {
                options.Add("getallunassigned", "All available people should joint to this project.");
            }
            return options;
        }

        public static void PerformTaskDeadlineMissed(Mail mail, string option) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            // The empty branch makes nothing a valid key so it does not reach the throw below.
            if (option == "nothing") {
            } else if (option == "workevenings") {
                // Both overtime choices also set KeepOriginalDeadline, tying the extra hours to
                // the existing deadline.
                sw.OvertimeType = OvertimeTypeEnum.Evenings;
                sw.OvertimeLength = OvertimeLengthEnum.KeepOriginalDeadline;
            } else if (option == "workweekend") {
                sw.OvertimeType = OvertimeTypeEnum.Weekends;
                sw.OvertimeLength = OvertimeLengthEnum.KeepOriginalDeadline;
            } else if (option == "getallunassigned") {
                // The loop walks an array copy of the unassigned employees, so assigning each one
                // cannot change the collection being enumerated; every such employee is assigned
                // to all tasks of the current plan.
                foreach (Employee e in Game.MyFirm.GetUnassignedEmployee().ToArray()) {
                    sw.Plan.AssignToAllTasks(e);
                }
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        /// <summary>
        /// Continuing without clear requirements is offered only when the task is analysis or
        /// analysis-and-design work.
        /// </summary>
        public static Dictionary<string, string> ListDecisionDelay(Mail mail) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("blame", "The customer is responsible for all the delays on the project!");
            options.Add("takecare", "Let's wait for the decision.");
            options.Add("force", "Make the decision now, or face the consequences.");
            if (task.Activity == ActivityCode.Analysis || task.Activity == ActivityCode.AnalysisAndDesign) {
                options.Add("continue", "Please continue the work, even if the requirements are not clear.");
            }
            return options;
        }

        public static void PerformDecisionDelay(Mail mail, string option) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            ProjectTask original = sw.OriginalPlan.GetTaskByTaskID(task.TaskID);
            if (option == "blame") {
                // Blaming and waiting both grow the task by 20% and recompute future task dates
                // before anything reads the plan.
                task.Amount *= 1.2f;
                sw.Plan.UpdateFutureTaskDates();
                // Only the blame branch copies the updated Plan into OriginalPlan, so the delay
                // moves the baseline; this must come after UpdateFutureTaskDates or the baseline
                // would keep the old dates.
                sw.OriginalPlan = sw.Plan.ScaleTimePlan(1.0f, true);
                Game.MyFirm.ChangeRelationship(sw.Customer, -1f);
            } else if (option == "takecare") {
                task.Amount *= 1.2f;
                sw.Plan.UpdateFutureTaskDates();
                // Waiting leaves the baseline untouched, so the delay counts against the original
                // plan, but the customer relationship improves by 0.5.
                Game.MyFirm.ChangeRelationship(sw.Customer, 0.5f);
            } else if (option == "force") {
                Game.MyFirm.ChangeRelationship(sw.Customer, -0.5f);
            } else if (option == "continue") {
                // Continuing costs no time now but raises the project's scope gap risk modifier by
                // 20.
                sw.ScopeGapRisk.Modifiers += 20;
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListPartsDelay(Mail mail) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("wait", "We cannot do anything, wait for the component.");
            // Overtime is offered only while the project has no overtime or Little overtime, as
            // the overwork branch replaces it with evenings.
            if (sw.OvertimeType == OvertimeTypeEnum.None || sw.OvertimeType == OvertimeTypeEnum.Little) {
                options.Add("overwork", "No delay is acceptable, please push it to meet original deadline.");
            }
            return options;
        }

        public static void PerformPartsDelay(Mail mail, string option) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            if (option == "wait") {
                // Both answers grow the blocked task by 15% and recompute dates; overwork
                // additionally sets evening overtime held to the original deadline.
                task.Amount *= 1.15f;
                sw.Plan.UpdateFutureTaskDates();
            } else if (option == "overwork") {
                task.Amount *= 1.15f;
                sw.Plan.UpdateFutureTaskDates();
                sw.OvertimeType = OvertimeTypeEnum.Evenings;
                sw.OvertimeLength = OvertimeLengthEnum.KeepOriginalDeadline;
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListEstimationFailed(Mail mail) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string, string>();
            // Projects with a fixed deadline are not offered a new schedule.
            if(!sw.FixedDeadline)
                options.Add("newschedule", "Let's make a new, real schedule.");
            // The percentage in this text is the estimation risk difference doubled, the same
            // amount PerformEstimationFailed adds to the defect and quality risk modifiers.
            options.Add("cornercut", "Try to keep it simple, cut the corners, keep original deadliens. Certain risks will get +" + (sw.EstimationRisk.Difference * 2).ToString() + "%.");
            if (sw.OvertimeType == OvertimeTypeEnum.None || sw.OvertimeType == OvertimeTypeEnum.Little) {
                options.Add("overwork", "No delay is acceptable, please push it to meet original deadline.");
            }
            // Negotiation is offered only when the relationship with the customer is above 2.
            if (Game.MyFirm.GetRelationship(sw.Customer) > 2f) {
                options.Add("negotiate", "Let me negotiate a new deadline with the customer, but they will be upset hearing this.");
            }
            return options;
        }

        public static void PerformEstimationFailed(Mail mail, string option) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            int delay = sw.Plan.TotalDays * sw.EstimationRisk.Difference / 100;
            if (option == "newschedule") {
                // The factor uses float division so a difference of 20 gives 1.2; integer division
                // by 100 would give a factor of 1 for any difference under 100.
                sw.Plan = sw.Plan.ScaleTimePlan(1f + sw.EstimationRisk.Difference / 100f, false);
            } else if (option == "cornercut") {
                // Cutting corners keeps the schedule and instead raises both the defect and the
                // quality risk modifiers by twice the difference, for example 20 gives +40 each.
                sw.SwDefectRisk.Modifiers += sw.EstimationRisk.Difference * 2;
                sw.SwQualityRisk.Modifiers += sw.EstimationRisk.Difference * 2;
            } else if (option == "overwork") {
                // Overwork stretches the working plan like a new schedule and also switches to
                // evening overtime held to the original deadline.
                sw.Plan = sw.Plan.ScaleTimePlan(1f + sw.EstimationRisk.Difference / 100f, false);
                sw.OvertimeType = OvertimeTypeEnum.Evenings;
                sw.OvertimeLength = OvertimeLengthEnum.KeepOriginalDeadline;
            } else if (option == "negotiate") {
                // Negotiating costs 1 relationship point before the outcome is known.
                Game.MyFirm.ChangeRelationship(sw.Customer, -1f);
                // The chance grows with the estimation error, for example a difference of 20 gives
                // Rnd.Chance(70); when it succeeds a new EstimationFailed mail is posted, so the
                // player must choose again with the relationship already lowered, which can remove
                // the negotiate option.
                if (Rnd.Chance(50 + sw.EstimationRisk.Difference)) {
                    Entrepreneur.World.MailBox.ReceiveEventMail("RiskEstimationFailedNegotiation", ReplyType.EstimationFailed, sw, sw.Customer.Name, Game.Player.Name);
                } else {
                    // When no follow-up mail is posted the plan is stretched and then copied into
                    // OriginalPlan, so the baseline moves to the new dates.
                    sw.Plan = sw.Plan.ScaleTimePlan(1f + sw.EstimationRisk.Difference / 100f, false);
                    sw.OriginalPlan = sw.Plan.ScaleTimePlan(1f, true);
                }
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListScopeCreep(Mail mail) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("accept", "The customer is important for us. Please do not fight with them.");
            options.Add("reject", "Let me call the customer and make an unfriendly but strong point.");
            options.Add("redesign", "Please try to make a balance, what are the new functions and what we can leave out in exchange.");
            options.Add("ignore", "Ignore the unnecessary requests and complete your analysis in time.");
            return options;
        }

        public static void PerformScopeCreep(Mail mail, string option) {
            SoftwareProject sw = (SoftwareProject)mail.ReplyObject;
            if (option == "accept") {
                Game.MyFirm.ChangeRelationship(sw.Customer, 0.5f);
                // Accepting grows only the coding tasks by 15% each, then recomputes dates once
                // after the loop has changed all of them.
                foreach (ProjectTask task in sw.Plan.GetTasks()) {
                    if (task.Activity == ActivityCode.Coding) {
                        task.Amount *= 1.15f;
                    }
                }
                sw.Plan.UpdateFutureTaskDates();
            } else if (option == "reject") {
                Game.MyFirm.ChangeRelationship(sw.Customer, -0.5f);
            } else if (option == "redesign") {
                // Redesign and ignore cost no time now; they add 30 to the integration defect and
                // the scope gap risk modifiers respectively.
                sw.IntegrationDefectRisk.Modifiers += 30;
            } else if (option == "ignore") {
                sw.ScopeGapRisk.Modifiers += 30;
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListSwDefects(Mail mail) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("rollout", "I do not care, roll out as it is. No delay is acceptable.");
            options.Add("fix", "Please fix the bugs even if it takes time.");
            return options;
        }

        public static void PerformSwDefects(Mail mail, string option) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            if (option == "rollout") {
                // Rolling out keeps the schedule but adds twice the defect difference to the
                // quality risk modifier, for example a difference of 10 adds 20.
                sw.SwQualityRisk.Modifiers += sw.SwDefectRisk.Difference * 2;
            } else if (option == "fix") {
                // Fixing grows the task by the defect difference as a percentage, for example 10
                // multiplies the amount by 1.1.
                task.Amount *= (1f + sw.SwDefectRisk.Difference/100f);
                sw.Plan.UpdateFutureTaskDates();
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListScopeGap(Mail mail) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("fix", "Make the software as it is requested, even if it takes time.");
            options.Add("fixmajor", "Fix only the big problems and let it go. It is less delay then doing everything.");
            // Pushing back on the customer is offered only when the relationship is above 1.
            if (Game.MyFirm.GetRelationship(sw.Customer) > 1) {
                options.Add("force", "The deadline is close, no time for extra work. Let's try to push it.");
            }
            options.Add("workaround", "Recommend workarounds, and find a way to use the software, without extra work.");
            return options;
        }

        public static void PerformScopeGap(Mail mail, string option) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            if (option == "fix") {
                // A full fix grows the task by four times the gap difference as a percentage and a
                // partial fix by twice it, so a difference of 10 gives factors of 1.4 and 1.2.
                task.Amount *= (1f + sw.ScopeGapRisk.Difference * 4f / 100f);
                sw.Plan.UpdateFutureTaskDates();
            } else if (option == "fixmajor") {
                task.Amount *= (1f + sw.ScopeGapRisk.Difference * 2f / 100f);
                sw.Plan.UpdateFutureTaskDates();
                // The partial fix also costs half a relationship point.
                Game.MyFirm.ChangeRelationship(sw.Customer, -0.5f);
            } else if (option == "force") {
                Game.MyFirm.ChangeRelationship(sw.Customer, -1f);
                // On a Rnd.Chance(50 + difference) success a new ScopeGap mail is posted for the
                // same task; its text gets the delay a full fix would add, for example an amount
                // of 50 with difference 10 gives 20 after truncation to int.
                if (Rnd.Chance(50 + sw.ScopeGapRisk.Difference)) {
                    int delay = (int)(task.Amount * sw.ScopeGapRisk.Difference * 4f / 100f);
                    Entrepreneur.World.MailBox.ReceiveEventMail("ScopeGapFailedNegotiation", ReplyType.ScopeGap, task, task.GetResponsibleNames(), sw.Name, Convert.ToString(delay));
                }
            } else if (option == "workaround") {
                // The workaround costs no time but adds twice the gap difference to the quality
                // risk modifier.
                sw.SwQualityRisk.Modifiers += sw.ScopeGapRisk.Difference * 2;
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListDependencyChange(Mail mail) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("keeporiginal", "No way! We deliver the original scope and no extra work.");
            options.Add("change", "Change the software according to the new needs to keep the customer happy. But it will cause delay.");
            options.Add("changemajor", "Do the minimum change on the software, to minimise the delay.");
            options.Add("extramoney", "If we get more money, it will be done, with the original deadline.");
            options.Add("extratime", "We do the extra work for free if the customer ignores the deadline.");
            return options;
        }

        public static void PerformDependencyChange(Mail mail, string option) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            if (option == "keeporiginal") {
                // Refusing the change only costs half a relationship point; the task keeps its
                // size.
                Game.MyFirm.ChangeRelationship(sw.Customer, -0.5f);
            } else if (option == "change") {
                // A full change grows the task by four times the dependency difference as a
                // percentage and improves the relationship by 1, for example a difference of 5
                // gives a factor of 1.2.
                task.Amount *= (1f + sw.DependencyChangeRisk.Difference * 4f / 100f);
                sw.Plan.UpdateFutureTaskDates();
                Game.MyFirm.ChangeRelationship(sw.Customer, 1f);
            } else if (option == "changemajor") {
                // The minimal change uses half that growth and half the relationship gain.
                task.Amount *= (1f + sw.DependencyChangeRisk.Difference * 2f / 100f);
                sw.Plan.UpdateFutureTaskDates();
                Game.MyFirm.ChangeRelationship(sw.Customer, 0.5f);
            } else if (option == "extramoney") {
                task.Amount *= (1f + sw.DependencyChangeRisk.Difference * 4f / 100f);
                sw.Plan.UpdateFutureTaskDates();
                // The price rises by the same factor as the work, for example a difference of 5
                // raises 10000 to 12000.
                sw.Price *= (1f + sw.DependencyChangeRisk.Difference * 4f / 100f);
            } else if (option == "extratime") {
                task.Amount *= (1f + sw.DependencyChangeRisk.Difference * 4f / 100f);
                sw.Plan.UpdateFutureTaskDates();
                // Trading free work for time copies the grown plan into OriginalPlan, so the
                // baseline moves with the extra work.
                sw.OriginalPlan = sw.Plan.ScaleTimePlan(1f, true);
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListIntegrationDefect(Mail mail) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("change", "Change the architecture to fix the problem. I will manage the delay later.");
            options.Add("keep", "We cannot do it now! Try to improve the current architecture and let it go.");
            options.Add("ignore", "Roll out the software with bad performance, and ignore the problem.");
            return options;
        }

        public static void PerformIntegrationDefect(Mail mail, string option) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            if (option == "change") {
                // Changing the architecture triples the task amount before dates are recomputed.
                task.Amount *= 3f;
                sw.Plan.UpdateFutureTaskDates();
            } else if (option == "keep") {
                task.Amount *= 1.2f;
                sw.Plan.UpdateFutureTaskDates();
                // Keeping the architecture grows the task by 20% and also adds twice the
                // integration difference to the quality risk modifier.
                sw.SwQualityRisk.Modifiers += sw.IntegrationDefectRisk.Difference * 2;
            } else if (option == "ignore") {
                // Ignoring the problem keeps the schedule but moves the cost into the scope gap
                // risk modifier.
                sw.ScopeGapRisk.Modifiers += sw.IntegrationDefectRisk.Difference * 2;
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListSwQuality(Mail mail) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            Dictionary<string, string> options = new Dictionary<string, string>();
            // Arguing with the users is offered only when the relationship is above 1; fixing is
            // always offered.
            if (Game.MyFirm.GetRelationship(sw.Customer) > 1) {
                options.Add("force", "Tell the users they are wrong, the software is perfect.");
            }
            options.Add("fix", "Fix the problems.");
            return options;
        }

        public static void PerformSwQuality(Mail mail, string option) {
            ProjectTask task = (ProjectTask)mail.ReplyObject;
            SoftwareProject sw = task.Project;
            if (option == "force") {
                Game.MyFirm.ChangeRelationship(sw.Customer, -1f);
                // The follow-up chance is twice the quality difference, for example 15 gives
                // Rnd.Chance(30); a success posts a new SwQuality mail for the same task, after 1
                // relationship point is already lost.
                if (Rnd.Chance(sw.SwQualityRisk.Difference * 2)) {
                    Entrepreneur.World.MailBox.ReceiveEventMail("SwQualityFailedNegotiation", ReplyType.SwQuality, task, sw.Customer.Name, Game.Player.Name);
                }
            } else if (option == "fix") {
                // The extra work is truncated to int before being added, for example amount 30
                // with difference 5 adds 3, while amount 8 with difference 5 adds 0.
                int extrawork = (int)(task.Amount * sw.SwQualityRisk.Difference * 2f / 100f);
                task.Amount += extrawork;
                sw.Plan.UpdateFutureTaskDates();
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        public static Dictionary<string, string> ListJobInterview(Mail mail) {
            Person p = (Person)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("hire", "Hire the candidate immediately.");
            options.Add("reject", "Reject the candidate.");
            return options;
        }

        public static void PerformJobInterview(Mail mail, string option) {
            Person p = (Person)mail.ReplyObject;
            // The candidate's job ad is found by scanning the firm's ads and stopping at the first
            // one whose candidates include this person.
            JobAd jm = null;
            foreach (JobAd jj in Game.MyFirm.JobAds) {
                if (jj.Candidates.Contains(p)) {
                    jm = jj;
                    break;
                }
            }
            // When no ad holds the person the method returns without acting, so even an unknown
            // option key does not throw in that case.
            if (jm == null) return;
            if (option == "hire") {
                jm.MakeOffer(Game.MyFirm, p);
            } else if (option == "reject") {
                jm.RejectCandidate(p);
            } else {
                throw new System.NotImplementedException(option);
            }
        }

        /// <summary>
        /// Unlike ListJobInterview, an applicant can also be sent to an interview before any
        /// decision.
        /// </summary>
        public static Dictionary<string, string> ListCandidateAppliedJob(Mail mail) {
            Person p = (Person)mail.ReplyObject;
            Dictionary<string, string> options = new Dictionary<string, string>();
            options.Add("interview", "Schedule an interview.");
            options.Add("hire", "Hire the candidate immediately.");
            options.Add("reject", "Reject the candidate.");
            return options;
        }

        public static void PerformCandidateAppliedJob(Mail mail, string option) {
            Person p = (Person)mail.ReplyObject;
            JobAd jm = null;
            foreach (JobAd jj in Game.MyFirm.JobAds) {
                if (jj.Candidates.Contains(p)) {
                    jm = jj;
                    break;
                }
            }
            // As in PerformJobInterview, a person no longer listed by any job ad ends the call
            // silently.
            if (jm == null) return;
            if (option == "hire") {
                jm.MakeOffer(Game.MyFirm, p);
            } else if (option == "reject") {
                jm.RejectCandidate(p);
            } else if (option == "interview") {
                // Scheduling is skipped when the person is no longer in Game.People.
                if (!Game.People.Contains(p)) return;
                // Existing interviews are looked up by the person's name, and only when none is
                // found does a new calendar task get created.
                CalendarTask cm = Game.Player.Calendar.FindTask(ActivityCode.Interview, p.Name);
                if (cm != null) return; // already scheduled
                Game.Player.Calendar.AutoCreateTask(ActivityCode.Interview, p.Name);
            } else {
                throw new System.NotImplementedException(option);
            }
        }
    }
}
