using System.Drawing;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	/// <summary>
	/// Plugin entry for the portal list; only administrators can open it.
	/// </summary>
	public class Management_Portals : ManagementPluginBase
	{
		public override string PluginName => "Portals";
		public override string Category => "OpenPortal";
		public override Image PluginIcon => Properties.Resources.window_earth;
		public override bool CanAccessPlugin => WebserviceRequest.Environment.AsIni("accountinfo").AsBool("admin");

		public override void ShowControl()
		{
			base.ShowControl();
			// The portal list is created only on the first show.
			if (Controls.Count < 1)
				ActivateControl(new Management_Portals_List(this));
		}
	}
}
