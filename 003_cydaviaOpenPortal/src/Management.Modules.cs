/*
 * Registers a "Modules" management plugin in the OpenPortal category whose content is a
 * Management_Modules_List created the first time it is shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using cydavia.WebserviceCaller;


namespace cydavia.OpenPortal
{
	public class Management_Modules : ManagementPluginBase
	{
		private System.ComponentModel.IContainer components = null;

		public Management_Modules()
		{
			InitializeComponent();
		}

		public override string PluginName { get { return "Modules"; } }
		public override string Category { get { return "OpenPortal"; } }
		public override Image PluginIcon { get { return Properties.Resources.components; } }
		/// <summary>
		/// Access depends on the admin flag in the accountinfo section of the webservice
		/// environment.
		/// </summary>
		public override bool CanAccessPlugin {
			get { return WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin"); }
		}

		public override void ShowControl()
		{
			base.ShowControl();
			// The list control is created only while none exists, so later shows reuse it.
			if(Controls.Count < 1)
				ActivateControl(new cydavia.OpenPortal.Management_Modules_List(this));
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
