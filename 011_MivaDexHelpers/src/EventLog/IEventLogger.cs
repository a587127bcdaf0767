/*
 * Event-log access: writes typed entries under a source, checks whether a source exists, and
 * registers a source under a log name.
 */
namespace MivaDex.Helpers.EventLog {
    using System;

    public interface IEventLogger {

        void WriteEntry(String source, String entry, System.Diagnostics.EventLogEntryType eventLogType);

        Boolean SourceExists(String source);
        void CreateEventSource(String source, String logName);
    }
}
