/*
 * Writes an entry to the Windows event log, first registering the source under the named log if
 * that source does not exist yet.
 */
using System;
using System.Diagnostics;

namespace Selronex.Toolkit.Addins.Feuu
{
    public static class SelronexEventLog
    {
        public static void WriteEventLog(string Source, string Log, string Event, Int32 EventID, EventLogEntryType EventType)
        {
            CreateEventLog(Source, Log);
            EventLog.WriteEntry(Source, Event, EventType, EventID);
        }

        private static void CreateEventLog(string Source, string Log)
        {
            // Creating an event source needs administrative rights, so the first write for a new
            // source can fail under a normal account.
            if (!EventLog.SourceExists(Source))
            {
                EventLog.CreateEventSource(Source, Log);
            }
        }
    }
}
