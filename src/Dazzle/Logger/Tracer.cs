namespace Dazzle.Logger
{
    /// <summary>
    /// One trace category: each line it writes to System.Diagnostics.Trace is headed by its name.
    /// </summary>
    public class TraceCategory
    {
        private readonly string _name;

        public TraceCategory(string name)
        {
            _name = name;
        }

        public void Trace(string format, params object[] args)
        {
            // Formatted only when args are given, so a message holding braces is written as it is.
            string message = args == null || args.Length == 0 ? format : string.Format(format, args);
            System.Diagnostics.Trace.WriteLine(message, _name);
        }

        public void AOLogUserActivityWarning(string message)
        {
            System.Diagnostics.Trace.TraceWarning("{0}: {1}", _name, message);
        }
    }

    public static class Tracer
    {
        public static readonly TraceCategory UI = new TraceCategory("UI");
        public static readonly TraceCategory Launch = new TraceCategory("Launch");
        public static readonly TraceCategory Misc = new TraceCategory("Misc");
        public static readonly TraceCategory ConnectionLeasing = new TraceCategory("ConnectionLeasing");
        public static readonly TraceCategory DServices = new TraceCategory("DServices");
    }
}
