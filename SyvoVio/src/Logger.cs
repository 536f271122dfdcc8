using System;
using System.IO;
using System.Globalization;

namespace SyvoVio
{
    /// <summary>
    /// Process-wide log, reached as Logger.I. Lines go to the file opened with Reopen; before
    /// that, and after Reopen(""), they are dropped.
    /// </summary>
    public class Logger
    {
        private static readonly Logger instance = new Logger();
        private readonly object sync = new object();
        private StreamWriter writer;

        public static Logger I
        {
            get { return instance; }
        }

        public int Level { get; set; }
        public bool DeveloperMode { get; set; }
        public bool ShowDebugWindow { get; set; }
        public bool LogMessages { get; set; }
        public string FileName { get; private set; }

        private Logger()
        {
            // A line passes when its level's number is at most Level.
            this.Level = (int)LogLevel.Info;
        }

        /// <summary>
        /// Closes the current file and appends to path from now on; an empty path only closes.
        /// </summary>
        public void Reopen(string path)
        {
            lock (this.sync)
            {
                if (this.writer != null)
                {
                    this.writer.Dispose();
                    this.writer = null;
                }
                // FileName keeps the path as given, even when it is empty.
                this.FileName = path;
                if (string.IsNullOrEmpty(path))
                    return;
                path = Util.LocalPath(path);
                var folder = Path.GetDirectoryName(Path.GetFullPath(path));
                // Missing folders are created, so a new log path works on first use.
                Directory.CreateDirectory(folder);
                // true appends to an existing log; AutoFlush puts each line in the file as it is
                // written.
                this.writer = new StreamWriter(path, true);
                this.writer.AutoFlush = true;
            }
        }

        public void Write(string format, params object[] args)
        {
            WriteLine(LogLevel.Info, format, args);
        }
        public void WriteDebug(string format, params object[] args)
        {
            WriteLine(LogLevel.Debug, format, args);
        }
        public void WriteError(string format, params object[] args)
        {
            WriteLine(LogLevel.Error, format, args);
        }
        public void WriteTrace(string format, params object[] args)
        {
            WriteLine(LogLevel.Trace, format, args);
        }
        public void WriteException(int l, Exception exception, string format, params object[] args)
        {
            // The int is cast without a range check.
            WriteException((LogLevel)l, exception, format, args);
        }
        public void WriteException(LogLevel l, Exception exception, string format, params object[] args)
        {
            WriteLine(l, Format(format, args) + ": " + exception);
        }

        private static string Format(string format, object[] args)
        {
            // Without args the text is not parsed, so braces in a plain message cannot throw.
            if (args == null || args.Length == 0)
                return format;
            try
            {
                // Invariant culture keeps '.' as the decimal separator whatever the machine's
                // locale.
                return string.Format(CultureInfo.InvariantCulture, format, args);
            }
            catch (FormatException)
            {
                // On a bad format the line still appears: the raw text followed by the args,
                // space-separated.
                return format + " " + string.Join(" ", args);
            }
        }

        private void WriteLine(LogLevel l, string format, params object[] args)
        {
            // Filtered before taking the lock, so dropped levels cost no locking.
            if ((int)l > this.Level)
                return;
            lock (this.sync)
            {
                if (this.writer == null)
                    return;
                this.writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, l, Format(format, args));
            }
        }
    }
}
