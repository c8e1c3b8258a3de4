/*
 * Appends timestamped lines to a text log file, creating the file when it is absent. The
 * constructor never throws; an open failure is stored in CreationException and Initialized stays
 * false. LogEvent writes only while a writer exists and has not been disposed.
 */
namespace ReportWriter {
    internal class StreamEventLogger : System.IDisposable {
        protected System.IO.StreamWriter _writer;
        protected bool _disposed;

        public StreamEventLogger(string logName) {
            try {
                if (!System.IO.File.Exists(logName)) {
                    _writer = System.IO.File.CreateText(logName);
                } else {
                    _writer = System.IO.File.AppendText(logName);
                }
                // Reached only after a writer opened, so false here means _writer is null.
                Initialized = true;
            } catch (System.Exception ex) {
                CreationException = ex;
            }
        }

        public System.Exception CreationException {
            get;
            private set;
        }

        public bool Initialized {
            get;
            private set;
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing && !_disposed && _writer != null) {
                _writer.Dispose();
                _disposed = true;
            }
        }

        public string LogEvent(string message) {
            if (!_disposed && _writer != null) {
                // The invariant culture keeps the local-time stamp format the same on every
                // machine.
                _writer.Write(System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));
                _writer.Write(' ');
                _writer.WriteLine(message);
            }
            // Returned whether or not it was written.
            return message;
        }
    }
}
