using System;
using System.Windows.Forms;
using System.Drawing;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Base class for management plugins.
    /// </summary>
    public abstract class ManagementPluginBase : UserControl, IManagementPlugin2, IManagementPlugin
	{
        /// <summary>
        /// Constructs a new base class.
        /// </summary>
        public ManagementPluginBase()
        {
        }

        /// <summary>
        /// Gets the name of the plugin.
        /// </summary>
        public abstract string PluginName { get; }

        /// <summary>
        /// Gets the category of the plugin.
        /// </summary>
        public abstract string Category { get; }

        /// <summary>
        /// Gets the icon of the plugin.
        /// </summary>
        public abstract Image PluginIcon { get; }

        /// <summary>
        /// Gets if the user can access the plugin.
        /// </summary>
        public virtual bool CanAccessPlugin { get; } = true;

        /// <summary>
        /// Indicates if this plugin requires the setup utility.
        /// </summary>
        public virtual bool RunSetup { get; }

        /// <summary>
        /// Checks once for a software update.
        /// </summary>
        /// <param name="software">Software ID</param>
        /// <param name="version">Current version</param>
        protected virtual Boolean CheckUpdate(string software, int version)
        {
            // Returns true only when the update call gives a result; any later call on the same
            // instance returns false without a request.
            Tools.Debug("Check for update");
            if (!UpdateCheck)
            {
                Tools.Debug("Skip update check because checked already");
                return false;
            }
            // Cleared before the request, so a failed or slow check is not repeated by another
            // call on the same instance.
            UpdateCheck = false;
            cydavia.WebserviceCaller.Ini hParameters = new cydavia.WebserviceCaller.Ini();
            // The session id is passed only when one exists, so the check also runs before login.
            if (!String.IsNullOrEmpty(cydavia.WebserviceCaller.WebserviceRequest.SessionId)) hParameters["sid"] = cydavia.WebserviceCaller.WebserviceRequest.SessionId;
            object result = Tools.SoftwareUpdate(software, version, hParameters.AsString, true);
            Tools.Debug("Update check result: " + (result?.ToString() ?? "NULL"));
            return result != null;
        }
        /// <summary>
        /// Shared flag for CheckUpdate; setting it back to true in a subclass allows one more
        /// check.
        /// </summary>
        protected bool UpdateCheck = true;

        /// <summary>
        /// Hosts the specified control.
        /// </summary>
        public virtual void ActivateControl(Control c)
        {
            // Removes any previous content so the plugin shows just one hosted control at a time.
            this.Controls.Clear();
            this.Controls.Add(c);
            c.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Call this method when the user leave the plugin.
        /// </summary>
        public virtual void HideControl()
        {
        }

        /// <summary>
        /// Call this method when the user activated the plugin.
        /// </summary>
        public virtual void ShowControl() => Dock = DockStyle.Fill;
    }
}
