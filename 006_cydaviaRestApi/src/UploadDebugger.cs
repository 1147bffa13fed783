/*
 * Registers a management plugin in a fixed category that opens the upload debug list for accounts
 * whose environment marks them as admin. The constructor subscribes to the shared plugin event and
 * adds this plugin's key to the list passed with the "installed" event. RunSetup hands the same
 * key and the resource version to CheckUpdate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace cydavia.RestApi
{
    public class UploadDebugger : cydavia.OpenPortal.ManagementPluginBase
    {
        public const string NAME = "REST API Upload Debugger";
        public const string CATEGORY = "cydavia Briefportal";
        private System.ComponentModel.IContainer components = null;
        public UploadDebugger()
        {
            InitializeComponent();

            // Every other event name returns at once; for "installed" the data must be a
            // List<string>, or the cast throws.
            OpenPortal.Plugin.PluginEvent += (name, data) =>
            {
                if (name != "installed")
                {
                    return;
                }

                var plugins = (System.Collections.Generic.List<string>)data;
                plugins.Add("restapiuploaddebugger");
            };
        }
	    public override string PluginName => $"REST API Upload Debugger (v{RestApi.Properties.Resources.VERSION})";
	    public override string Category => CATEGORY;
	    public override System.Drawing.Image PluginIcon => Properties.Resources.debug;
	    /// <summary>
	    /// VERSION must hold a plain whole number, since int.Parse throws on any other text.
	    /// </summary>
	    public override bool RunSetup => CheckUpdate("restapiuploaddebugger", int.Parse(RestApi.Properties.Resources.VERSION));
	    public override bool CanAccessPlugin => WebserviceCaller.WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin");
		public override void ShowControl()
        {
            base.ShowControl();
            // The list control is created only on the first call, while Controls is still empty;
            // later calls keep it.
            if (Controls.Count < 1) ActivateControl(new UploadDebugger_List(this));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
