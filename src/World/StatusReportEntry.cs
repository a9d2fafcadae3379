/*
 * A dated text report, kept as a plain serializable record.
 */
using System;

namespace Entrepreneur.World
{
    [System.Serializable]
    public class StatusReportEntry
    {
        public DateTime Date;
        public string Report;
    }
}
