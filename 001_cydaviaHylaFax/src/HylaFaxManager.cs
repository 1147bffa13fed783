/*
 * Registers the HylaFAX job manager as a management plugin. It supplies the name, category, icon
 * and setup check, grants access only to admins holding a non-empty HylaFAX token, and shows the
 * job list control on first display. The constructor also answers the plugin "installed" event by
 * adding this plugin's id to the list passed with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cydavia.HylaFax
{
    public class HylaFaxManager : OpenPortal.ManagementPluginBase
    {

        #region WinForm

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        public HylaFaxManager()
        {
            InitializeComponent();
            // For "installed" the event data must be a List<string>, or the cast throws; other
            // event names are ignored.
            OpenPortal.Plugin.PluginEvent += delegate (string name, object data)
            {
                if (name != "installed") return;
                List<string> gList = (List<string>)data;
                gList.Add("hylafaxmanager");
            };
        }

        #region OpenPortal.ManagementPluginBase

        public override string PluginName => "HylaFAX (TM) (v" + Properties.Resources.VERSION + ")";
        public override string Category => "OpenPortal";
        public override Image PluginIcon => Properties.Resources.fax;
        /// <summary>
        /// The VERSION resource must parse as an integer; int.Parse throws otherwise.
        /// </summary>
        public override bool RunSetup => CheckUpdate("hylafaxmanager", int.Parse(Properties.Resources.VERSION));
        public override bool CanAccessPlugin => (
            WebserviceCaller.WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin") &&
            WebserviceCaller.WebserviceRequest.Environment.ContainsKey("hylatoken") &&
            WebserviceCaller.WebserviceRequest.Environment["hylatoken"] != ""
        );
        public override void ShowControl()
        {
            base.ShowControl();
            // Creates the list only when no control is shown yet, so later calls keep the existing
            // list and its state.
            if (Controls.Count < 1)
                ActivateControl(new HylaFaxManager_List(this));
        }


        #endregion


    }
}
