// Stand-in for the host application's IApplication, which is not available here. It reports in the
// host window's status text.
using System;
using Vector.CANalyzer;

namespace Host
{
    [Serializable]
    public class HostApplication : IApplication
    {
        [NonSerialized]
        private readonly Action<string> mReport;

        public HostApplication(bool restricted, Action<string> report)
        {
            IsCANoePex = restricted;
            mReport = report;
        }

        public bool IsCANoePex { get; }

        public void ShowHelp(int helpId)
        {
            mReport?.Invoke("Help topic " + helpId + " requested");
        }
    }
}
