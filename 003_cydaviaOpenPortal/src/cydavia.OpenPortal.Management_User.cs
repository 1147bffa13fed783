/*
 * Registers the OpenPortal "User" management plugin, open only to accounts flagged admin in the
 * environment's accountinfo, and on first display shows a user list control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	public partial class Management_User: ManagementPluginBase
	{
		public Management_User() => this.InitializeComponent();

		public override String PluginName => "User";
		public override String Category => "OpenPortal";
		public override Image PluginIcon => Properties.Resources.user1;

		public override Boolean CanAccessPlugin => WebserviceRequest.Environment.AsIni( "accountinfo" ).AsBool( "admin" );

		public override void ShowControl()
		{
			base.ShowControl();

			// Only the first show adds the list, so later shows keep whichever control is active.
			if( this.Controls.Count < 1 )
				this.ActivateControl( new Management_User_List( this ) );
		}
	}
}
