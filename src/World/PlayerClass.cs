/*
 * Holds the player's name, a calendar and, when the player does not own the company, a shareholder
 * set, and carries out the player's scheduled activities each game day. GoOneDay reads today's
 * calendar entry and sends each task, by activity code, to a project, the firm's cash and PR, the
 * shareholders or an interview. It then books repeating tasks again a week later. The week, month
 * and year end calls pass through to the shareholders only when they exist.
 */
using System;
namespace Entrepreneur.World
{
	[Serializable]
	class PlayerClass
	{
		public ShareholdersClass Shareholders = null;
		public string Name = "Player";
		public Calendar Calendar = new Calendar();

		public PlayerClass(string name, bool ownCompany)
		{
			Name = name;
			// Shareholders stays null for an owned company, so every shareholder call below checks
			// for null first.
			if(!ownCompany)
				Shareholders = new ShareholdersClass();
		}
	
		public PlayerCompany MyFirm
		{
			get
			{
				return Game.MyFirm;
			}
		}

		public void GoOneDay()
		{
			CalendarDay day = Calendar.GetDay(Game.Today);
			if(day != null)
			{
				foreach(CalendarTask task in day)
				{
					if(task.Activity == ActivityCode.Interview)
					{
						// The first parameter holds the candidate's name. An unknown name gives
						// null, which InterviewCandidate ignores.
						Person candidate = Game.People.GetPersonByName(task.Parameters[0]);
						InterviewCandidate(candidate);
					}
					else if(task.Activity == ActivityCode.Statusmeeting)
					{
						SoftwareProject project = task.GetProjectParameter() as SoftwareProject;
						if(project != null)
							project.HoldStatusMeeting();
					}
					else if(task.Activity == ActivityCode.Kickoff)
					{
						SoftwareProject project = task.GetProjectParameter() as SoftwareProject;
						if(project != null)
							project.HoldKickoffMeeting();
					}
					else if(task.Activity == ActivityCode.Golive)
					{
						SoftwareProject project = task.GetProjectParameter() as SoftwareProject;
						if(project != null)
							project.GoLive();
					}
					else if(task.Activity == ActivityCode.PREvent)
					{
						MyFirm.CashTransaction(GL.Other,"PR event",-Currency.GetPrice("mediaevent"));
						MyFirm.PR += 0.2f;
					}
					else if(task.Activity == ActivityCode.ShareholderMeeting)
					{
						if(Shareholders != null)
							Shareholders.HoldShareHolderMeeting();
					}

					if(task.Repeat)
					{
						bool create = true;
						if(task.Activity == ActivityCode.Statusmeeting)
						{
							Project project = task.GetProjectParameter();
							// A repeating status meeting continues only while its project is in
							// Delivery status; once the project leaves it, the chain of meetings
							// stops.
							if(project == null || project.Status != ProjectStatus.Delivery)
								create = false;
						}
						if(create)
						{
							// The next slot is requested from the task's own start plus 7 days, so
							// a Monday 10:00 task asks the calendar for a time from the following
							// Monday 10:00.
							DateTime time = Calendar.RecommendAvailableTime(task.StartTime.AddDays(7),task.Length);
							Calendar.CreateTask(time,task.Activity,task.Length,task.Parameters);
						}
					}
			
				}
			}
		}

		public void WeekEnd()
		{
			if(Shareholders != null)
				Shareholders.WeekEnd();
		}

		public void MonthEnd()
		{
			if(Shareholders != null)
				Shareholders.MonthEnd();
		}

		public void YearEnd()
		{
			if(Shareholders != null)
				Shareholders.YearEnd();
		}

		private void InterviewCandidate(Person candidate)
		{
			if(candidate == null) return;
			bool interviewed = false;
			foreach(JobAd ad in Game.MyFirm.JobAds)
			{
				// The candidate is marked on every ad that lists them and has not interviewed them
				// yet, but the feedback mail below is sent only once.
				if(ad.Candidates.Contains(candidate) && !ad.Interviewed.Contains(candidate))
				{
					ad.Interviewed.Add(candidate);
					interviewed = true;
				}
			}
			
			if(interviewed)
			{
				string hrview = MyFirm.GetHRViewOnCandidate(candidate);
				MailBox.ReceiveEventMail("InterviewFeedback",
					ReplyType.JobInterview,candidate,candidate.Name,hrview);
			}
		}
	}
}
