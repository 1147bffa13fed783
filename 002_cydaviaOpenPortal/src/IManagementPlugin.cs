using System.Drawing;
using System.Windows.Forms;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// A part of the management program, listed by category and hosted in its main window.
    /// </summary>
    public interface IManagementPlugin
    {
        string PluginName { get; }
        string Category { get; }
        Image PluginIcon { get; }
        bool CanAccessPlugin { get; }
        void ActivateControl(Control c);
        void ShowControl();
        void HideControl();
    }

    /// <summary>
    /// A plugin that checks for its own setup or update before it is listed.
    /// </summary>
    public interface IManagementPlugin2 : IManagementPlugin
    {
        bool RunSetup { get; }
    }

    /// <summary>
    /// A control that a plugin hosts and that can hand back to its parent control.
    /// </summary>
    public interface IManagementPluginControl
    {
    }
}
