namespace Entrepreneur.World
{
    [System.Serializable]
    public class Work
    {
        public System.Collections.Generic.List<Employee> Responsibles = new System.Collections.Generic.List<Employee>();
        public float Amount = 0;
        public float AmountCompleted = 0;

        public Work(float amount)
        {
            Amount = amount;
        }
        public Work(Work task)
        {
            AmountCompleted = task.AmountCompleted;
            Amount = task.Amount;
            Responsibles = task.Responsibles;
        }

        public bool IsAssigned(Employee employee)
        {
            return Responsibles.Contains(employee);
        }

        public float PercentReady()
        {
            if (Amount <= 0)
                return 0;

            return AmountCompleted / Amount;
        }

        public virtual bool HasWorkToDo()
        {
            return Amount > AmountCompleted;
        }

        public virtual bool IsReady()
        {
            return Amount <= AmountCompleted;
        }

        public float AmountRemaining()
        {
            float result=Amount - AmountCompleted;
            if (result < 0)
                return 0;
            return result;
        }
    }
}
