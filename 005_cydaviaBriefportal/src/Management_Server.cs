using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using cydavia.OpenPortal;
using cydavia.WebserviceCaller;

namespace cydavia.Briefportal {
	/// <summary>
	/// The names in APIS are joined unescaped into CryptTool.Passwords when that type initialises.
	/// They must therefore be regex-safe, and later changes to the array are not seen there.
	/// </summary>
	public class Management_Server: ManagementPluginBase {
		#region Plugin zur Serververwaltung
		/// <summary>
		/// Which servers shall the plugin display?
		/// </summary>
		public static string[]APIS=new[]{"vipanel","hetzner"};
		
		/// <summary>
		/// Initialisierung
		/// </summary>
		public Management_Server(){
			InitializeComponent();
			
			// For the "installed" event, data must be a List<string>, otherwise the cast throws,
			// and "portalserver" is added to it. Other events are ignored.
			Plugin.PluginEvent+=delegate(string name,object data){
				if(name!="installed")return;
				var uninstall=(List<string>)data;
				uninstall.Add("portalserver");
			};
		}
		
		/// <summary>
		/// Text für den Button zum Öffnen des Plugins (wird ggf. in Klammern um die installierte Version ergänzt)
		/// </summary>
		public override string PluginName{get{return "Portalserver (v"+Properties.Resources.VERSION+")";}}
		
		/// <summary>
		/// Kategorie, in der der Button erscheinen soll
		/// </summary>
		public override string Category{get{return "cydavia Briefportal";}}
		
		/// <summary>
		/// Icon, welches als Schaltfläche in der Leiste angezeigt wird. NULL für Standardicon (Zahnrad).
		/// </summary>
		public override Image PluginIcon{get{return Properties.Resources.server_network;}}
		
		/// <summary>
		/// Soll das Setup durch den Benutzer ausgeführt werden?
		/// </summary>
		public override bool RunSetup{get{return CheckUpdate("portalserver",int.Parse(Properties.Resources.VERSION));}}
		
		/// <summary>
		/// Gibt an, ob dieser Benutzer diese Funktion sehen/bedienen darf
		/// </summary>
		public override bool CanAccessPlugin{get{return WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin") && !WebserviceRequest.Environment.AsBool("premise");}}
		
		/// <summary>
		/// Die Schaltfläche in der Schaltflächenleiste wurde angeklickt.
		/// </summary>
		public override void ShowControl(){
			base.ShowControl();
			// The server list is built only on the first show. Later shows keep the existing
			// child.
			if(Controls.Count<1)ActivateControl(new Management_Server_List(this));
		}
		#endregion
		
		protected override void Dispose(bool disposing){
			if(disposing && components!=null)components.Dispose();
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
