// Stand-in for the host application's plug-in API, which is not available here: the interfaces and
// attributes that the library implements or carries, with the members that it uses.
using System;
using System.Windows.Forms;

namespace Vector.CANalyzer
{
    /// <summary>The host application as a plug-in sees it.</summary>
    public interface IApplication
    {
        /// <summary>Gets whether the host runs as the restricted edition.</summary>
        bool IsCANoePex { get; }

        /// <summary>Shows the help topic with the given id.</summary>
        void ShowHelp(int helpId);
    }

    /// <summary>A plug-in that provides a control for a host window.</summary>
    public interface IControlProvider : IDisposable
    {
        Control Control { get; }

        bool IsAvailableInOfflineMode { get; }

        void AdviseNestedControl(Control nestedControl);
    }

    /// <summary>A plug-in whose control the host can take a screenshot of.</summary>
    public interface IScreenshotProvider
    {
        /// <summary>Prepares the control; false stops the screenshot.</summary>
        bool PreCaptureControl();

        void PostCaptureControl();
    }
}

namespace Vector.CANalyzer.Serialization
{
    /// <summary>The lowest host version that can load the marked class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RequiredApplicationVersionAttribute : Attribute
    {
        public RequiredApplicationVersionAttribute(int version)
        {
            Version = version;
        }

        public int Version { get; }
    }

    /// <summary>The serialization version of the marked class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class VersionableAttribute : Attribute
    {
        public VersionableAttribute(int major, int minor, int build)
        {
            Version = new Version(major, minor, build);
        }

        public Version Version { get; }
    }
}
