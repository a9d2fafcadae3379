/*
 * Keeps one team per project for the player's firm and rebuilds membership from employee
 * assignments. UpdateTeams puts each employee in the team of their first assigned project. It then
 * drops teams that are empty or whose project has left Game.Projects, and recalculates cohesion
 * for the rest. WeekEnd runs UpdateTeams before each team's own weekly step.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    [Serializable]
    public class TeamList : List<Team>
    {
        public TeamList() : base() { }

        /// <summary>
        /// Moves the employee out of other teams and into the project's team, creating that team
        /// when none exists; returns early if the employee is already in it.
        /// </summary>
        public void AssignEmployeeToTeam(PlayerEmployee emp, Project project)
        {
            Team empTeam = null;

            foreach (Team team in this)
            {
                if (team.Project == project)
                {
                    empTeam = team;
                    if (team.Members.Contains(emp))
                        return;
                }
                if (team.Members.Contains(emp))
                    team.Members.Remove(emp);
            }

            if (empTeam == null)
            {
                empTeam = new Team(project);
                this.Add(empTeam);
            }

            empTeam.Members.Add(emp);
        }

        public Team GetProjectTeam(Project project)
        {
            foreach (Team team in this)
            {
                if (team.Project == project)
                    return team;
            }

            return null;
        }

        public Team GetTeam(PlayerEmployee emp)
        {
            foreach (Team team in this)
            {
                if (team.Members.Contains(emp))
                    return team;
            }

            return null;
        }

        public void UpdateTeams()
        {
            foreach (PlayerEmployee emp in Game.MyFirm.Employees)
            {
                List<Project> empProjects = emp.GetEmployeeAssignment();
                if (empProjects.Count == 0)
                {
                    Team empTeam = this.GetTeam(emp);
                    if (empTeam != null)
                        empTeam.Members.Remove(emp);
                    continue;
                }
                AssignEmployeeToTeam(emp, empProjects[0]);
            }

            // Iterates over a copy so that teams can be removed from the list during the loop; a
            // team with a null project is kept while it has members.
            foreach (Team team in this.ToArray())
            {
                if (team.Members.Count == 0 ||
                    team.Project != null && !Game.Projects.Contains(team.Project))
                    this.Remove(team);
                else
                    team.ComputeCoheseion();
            }
        }

        public void WeekEnd()
        {
            this.UpdateTeams();

            foreach (Team team in this)
                team.WeekEnd();
        }
    }
}
