/*
 * Shareholder mission kinds numbered from 1, so 0 names none.
 */
namespace Entrepreneur.World
{
    public enum ShareholderMissionType
    {
        FireEmployee=1,
        HireEmployee,
        WinProject,
        CompleteProject,
        HireExpert,
        IncreaseSalary,
        DecreaseSalary
    }
}
