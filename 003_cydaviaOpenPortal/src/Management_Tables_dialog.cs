using System;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal {
	/// <summary>
	/// Tables plugin on the management page
	/// </summary>
	public partial class Management_Tables : ManagementPluginBase {

		/// <summary>
		/// Initialise the Dialog
		/// </summary>
		public Management_Tables() : base() {
			InitializeComponent();
		}

		/// <summary>
		/// Name of the Plugin
		/// </summary>
		public override string PluginName { get { return "Tables"; } }

		/// <summary>
		/// Category of the plugin
		/// </summary>
		public override string Category { get { return "OpenPortal"; } }

		/// <summary>
		/// Icon of the plugin
		/// </summary>
		public override System.Drawing.Image PluginIcon { get { return Properties.Resources.tables; } }

		/// <summary>
		/// Check if user has access permissions
		/// </summary>
		public override bool CanAccessPlugin { get { return WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin"); } }

		/// <summary>
		/// Show the control, load if needed
		/// </summary>
		public override void ShowControl() {
			base.ShowControl();
			// The list is created only the first time it is shown. Later calls reuse it, so its
			// data is not reloaded.
			if (Controls.Count < 1) ActivateControl(new Management_Tables_List(this));
		}
	}
}
