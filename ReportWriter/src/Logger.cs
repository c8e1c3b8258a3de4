/*
 * Writes timestamped text lines to a log file under the user's application-data folder when a
 * TraceSwitch allows it. WebEventLogger turns a WebException into a one-line message and writes it
 * through the same LogEvent path.
 */
using System;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using System.Net;
using System.Text;

namespace ReportWriter
{
    /// <summary>
    /// Appends timestamped lines to a file under the BRATAVEX application-data folder. path is
    /// static, so every instance writes to the file of the logger constructed most recently.
    /// </summary>
    internal class EventLogger : IDisposable
    {
        private TraceSwitch ts;
        private static string path;

        public EventLogger(string logName)
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                Path.Combine("BRATAVEX", logName));
            ts = new TraceSwitch("logswitch", "Tracing switch for writing to logs");

            if (File.Exists(path))
            {
                FileInfo fi = new FileInfo(path);
                // A file over 1,000,000 bytes is deleted when a logger is constructed, so the log
                // restarts empty rather than being trimmed.
                if (fi.Length > 1000000)
                    File.Delete(path);
            }
        }

        public string LogEvent(string message)
        {
            // With no configuration entry for logswitch, the switch level is Off and nothing is
            // written, but the message is still returned.
            if (ts.TraceInfo)
            {
                using (BinaryWriter writer = new BinaryWriter(new FileStream(path, FileMode.Append)))
                {
                    writer.Write(Encoding.GetEncoding(1251).GetBytes(DateTime.Now.ToString(CultureInfo.InvariantCulture) + ": "));
                    writer.Write(Encoding.GetEncoding(1251).GetBytes(message));
                    writer.Write(Encoding.GetEncoding(1251).GetBytes("\r\n"));
                }
            }

            return message;
        }

        #region IDisposable Members
        public void Dispose()
        {
        }
        #endregion
    }

    internal class WebEventLogger : EventLogger
    {
        public WebEventLogger(string logName) : base(logName) { }

        public string LogError(WebException e)
        {
            StringBuilder msg = new StringBuilder("Communication error: ");
            // Appends the Status header of the server's response, or the WebExceptionStatus name
            // when no response arrived.
            if (e.Response != null)
                msg.Append(e.Response.Headers["Status"]);
            else
                msg.Append(e.Status.ToString());

            return LogEvent(msg.ToString());
        }
    }
}
