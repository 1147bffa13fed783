using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cydavia.OpenPortal
{
    /// <summary>
    /// Plugin to manage user groups
    /// </summary>
    public class Management_Groups : ManagementPluginBase
    {
        /// <summary>
        /// Constructs a new plugin.
        /// </summary>
        public Management_Groups() => InitializeComponent();

        /// <summary>
        /// Gets the name of the plugin.
        /// </summary>
        public override string PluginName => "User groups";

        /// <summary>
        /// Gets the category of the plugin.
        /// </summary>
        public override string Category => "OpenPortal";

        /// <summary>
        /// Gets the icon of the plugin.
        /// </summary>
        public override Image PluginIcon => Properties.Resources.users1;

        /// <summary>
        /// Gets if the user can access the plugin.
        /// </summary>
        public override bool CanAccessPlugin => // Only OpenPortal admins can manage user groups
            cydavia.WebserviceCaller.WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin");

        /// <summary>
        /// Shows the control and fills with the user group list.
        /// </summary>
        public override void ShowControl()
        {
            base.ShowControl();
            if (Controls.Count < 1) // Create group list
                ActivateControl(new Management_Groups_List(this));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Code created by Visual Studio designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Management_Groups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Management_Groups";
            this.Size = new System.Drawing.Size(715, 456);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
