namespace Entrepreneur.World {
  internal static class Cheater {
    /// <summary>
    /// The unemployed list is fetched again on each pass, and the loop returns as soon as it is
    /// empty, so fewer than number people may be hired.
    /// </summary>
    public static void HirePeople(int number) {
      for (int i = 0; i < number; i++) {
        PersonList unemployed = Game.Unemployed();
        if (unemployed.Count == 0) {
          return;
        }
        Person person = unemployed[Rnd.Next(unemployed.Count - 1)];
        // Each hire takes the role that BestMatchingRole picks for that person and is paid that
        // role's market price.
        Role role = Role.BestMatchingRole(person);
        Game.MyFirm.HirePerson(person, role, role.MarketPrice());
      }
    }

    public static void GenerateProject() {
      GenerateBusinessOpportunity(1);
      // Treats the last entry of Game.Projects as the opportunity just generated and casts it to
      // SalesProject.
      SalesProject salesProject = (SalesProject)Game.Projects[Game.Projects.Count - 1];
      ProjectApplication projectApplication = new ProjectApplication(Game.MyFirm, salesProject);
      // The application asks the project's full budget, charges no license fee and uses a random
      // architecture over the project's layers.
      projectApplication.AskingPrice = salesProject.Budget;
      projectApplication.Methodology = "Waterfall";
      projectApplication.Architecture = TechnicalArchitecture.GenerateRandomArchitecture(salesProject.Layers);
      projectApplication.Plan = new ProjectPlan(salesProject.ProposedStartDate, projectApplication.Methodology, salesProject.CodingWorkAmount, salesProject.DocumentationRequired, salesProject.TrainingRequired);
      projectApplication.LicenseFee = 0;
      foreach (ProjectTask task in projectApplication.Plan.GetTasks()) {
        task.Assign(null);
        task.Assign(null);
      }
      // Task dates are recomputed after assignment and before the contract is signed.
      projectApplication.Plan.UpdateFutureTaskDates();
      Game.SignContract(salesProject, projectApplication);
    }

    public static void GenerateBusinessOpportunity(int number) {
      for (int i = 0; i < number; i++) {
        // The customer is drawn afresh on each pass, so the same customer can start several
        // projects.
        Customer customer = Game.Customers[Rnd.Next(Game.Customers.Count - 1)];
        customer.StartNewProject(null);
      }
    }
  }
}
