/*
 * Delegate signature for handlers that get a DateTime and a CalendarTask.
 */
using System;
using Entrepreneur.World;

namespace Entrepreneur.UI.Calendar
{
    public delegate void CalendarEntrySelectedEvent(DateTime time, CalendarTask task);
}
