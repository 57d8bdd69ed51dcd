// Stand-in for CANalyzer's .NET API, which cannot be had here: only the types that the
// Data window plug-in uses, with no behaviour of the host program behind them.
using System;
using System.Windows.Forms;

namespace Vector.CANalyzer
{
    /// <summary>
    /// The host application that creates the component.
    /// </summary>
    public interface IApplication
    {
    }

    /// <summary>
    /// A component that provides the control the host shows; the host disposes it.
    /// </summary>
    public interface IControlProvider : IDisposable
    {
        Control Control
        {
            get;
        }
    }

    /// <summary>
    /// A component that hosts the native control the host nests into it.
    /// </summary>
    public interface INestedControlHost
    {
        void AdviseNestedControl(Control nestedControl);
    }
}

namespace Vector.CANalyzer.Serialization
{
    /// <summary>
    /// The lowest application version that loads the component.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RequiredApplicationVersionAttribute : Attribute
    {
        public RequiredApplicationVersionAttribute(int version)
        {
        }
    }

    /// <summary>
    /// The version of the component's saved form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class VersionableAttribute : Attribute
    {
        public VersionableAttribute(int major, int minor, int build)
        {
        }
    }
}
