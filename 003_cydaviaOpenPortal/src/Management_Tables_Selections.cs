/*
 * Lists the saved selections of one table, either for a chosen portal or globally, by fetching
 * them from the "table" web service as Ini records and showing one row per selection in SelList.
 * ReloadSelections refills Selections and then calls RebuildTable, which redraws the rows and
 * recomputes button state through SetButtons. Refresh, portal changes, deletes and each completed
 * add or edit all end in ReloadSelections. Each row's Tag holds its Ini, which the edit, view,
 * permission and delete handlers read back. When no design is given, selecting a row shows a
 * designs control in the split's lower panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
	public partial class Management_Tables_Selections :UserControl
	{
		public Management_Tables_Selections( IManagementPlugin dialog, Ini table, IManagementPluginControl parentDialog, Ini portal = null, Ini design = null )
		{
			this.Portal = portal;
			this.Table = table;
			this.Dialog = dialog;
			this.ParentDialog = parentDialog;
			this.Design = design;
			this.Selections = new List<Ini>();

			this.InitializeComponent();

			// Starts sorted by column 0 ascending; columns 1 to 3 (ID, Limit, Pages) are
			// registered as Numeric.
			this.SelList.ListViewItemSorter = new ListViewSort( this.SelList, 0, SortOrder.Ascending, new Dictionary<Int32, ListViewSort.ColumnType>() {
				{ 1, ListViewSort.ColumnType.Numeric },
				{ 2, ListViewSort.ColumnType.Numeric },
				{ 3, ListViewSort.ColumnType.Numeric },
			} );

			// The lower panel stays collapsed until a row is selected while Design is null.
			this.Split.Panel2Collapsed = true;

			// Without a parent control there is nothing for Back to return to.
			if( parentDialog == null )
				this.bBack.Visible = this.toolStripSeparator1.Visible = false;

			if( design == null )
				this.bView.Visible = this.toolStripSeparator5.Visible = false;

			// A portal fixed at construction hides the drop-down, so this view cannot switch to
			// global or to another portal.
			if( this.Portal != null ) {
				this.bPortal.Visible = this.toolStripSeparator3.Visible = false;
				this.bPortal.Text = this.Portal["name"] + " (#" + this.Portal["id"] + ")";
			}

			// A table named orders gives the label "Refresh (orders)".
			this.bRefresh.Text += " (" + this.Table["name"] + ")";

			this.ReloadSelections();
		}

		public Ini Portal { get; private set; }
		public Ini Table { get; private set; }
		public Ini Design { get; set; }
		public IManagementPlugin Dialog { get; private set; }
		public IManagementPluginControl ParentDialog { get; private set; }

		public List<Ini> Selections { get; private set; }

		private void SetButtons()
		{
			// Each of these handlers reads SelectedItems, so they stay disabled while nothing is
			// selected.
			this.bEdit.Enabled = this.bDelete.Enabled = this.bView.Enabled = this.bACL.Enabled = this.SelList.SelectedItems.Count > 0;
		}

		private void ReloadSelections()
		{
			try {
				// Clearing first means a failed request leaves an empty list, since RebuildTable
				// still runs after the exception is shown.
				this.Selections.Clear();

				// laden
				Ini para = new Ini();
				para["sid"] = WebserviceRequest.SessionId;
				// "-1" is sent when no portal is set, the same value the delete request uses.
				para["portal"] = this.Portal == null? "-1": this.Portal["id"];
				para["table"] = this.Table["name"];

				Ini list = WebserviceRequest.SendRequestIni( WebserviceRequest.GetServiceUri( "table" ), "TableSelections", para );

				// Each value of the reply is itself a serialized Ini that becomes one selection;
				// the reply's keys are not used.
				foreach( String ini in list.Values )
					this.Selections.Add( new Ini( ini ) );

			} catch( Exception exp ) {
				MessageBox.Show( exp.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			this.RebuildTable();
		}

		private void RebuildTable()
		{
			this.SelList.SuspendLayout();
			this.SelList.BeginUpdate();
			this.SelList.Items.Clear();

			foreach( Ini sel in this.Selections ) {
				ListViewItem item = new ListViewItem();

				item.Tag = sel;

				item.Text = sel["name"];
				item.SubItems.Add( sel["id"] );
				item.SubItems.Add( sel["pagelimit"] );
				item.SubItems.Add( sel["pagecount"] );
				item.SubItems.Add( sel.AsBool( "usetemptable" ) ? "X" : "-" );
				item.SubItems.Add( sel["basequery"] );
				item.SubItems.Add( sel["querycolumn"] );
				item.SubItems.Add( sel["querytablealias"] );
				item.SubItems.Add( sel["order"] );
				// Only "0" or "Ascending" show as Ascending; any other value, including a missing
				// one, shows as Descending.
				item.SubItems.Add( sel["orderdirection"] == "0" || sel["orderdirection"] == "Ascending" ? "Ascending" : "Descending" );
				item.SubItems.Add( sel["ordertablealias"] );

				this.SelList.Items.Add( item );
			}

			this.SelList.EndUpdate();
			this.SelList.ResumeLayout( true );
			this.SetButtons();
		}

		private void bBack_Click( object sender, EventArgs e )
		{
			// Hands the display back to the parent control before this control is disposed.
			this.Dialog.ActivateControl( this.ParentDialog as Control );
			this.Dispose();
		}

		private void bACL_Click( object sender, EventArgs e )
		{
			Ini sel = this.SelList.SelectedItems[0].Tag as Ini;

			Ini para = new Ini();
			para["sid"] = WebserviceRequest.SessionId;
			para["oid"] = sel["_aclid"];

			Ini ret  = WebserviceRequest.SendRequestIni( WebserviceRequest.GetServiceUri( "acl" ), "LoadObject", para );

			// An empty reply means the ACL object was not found, so no dialog opens.
			if( ret.Count < 1 ) {
				MessageBox.Show( "Failed to load the ACL object.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}

			using( PermissionDialog permDlg = new PermissionDialog( int.Parse( ret["id"] ), sel["_acltype"] ) )
				permDlg.ShowDialog();

		}

		private void bGlobal_Click(object sender, EventArgs e)
		{
			// A null Portal switches requests to "-1" and the view dialog to portal 0.
			this.Portal = null;
			this.bPortal.Text = "Global";

			this.ReloadSelections();
		}

		private void bSetPortal_Click(object sender, EventArgs e)
		{
			using( SelectPortalDialog selDlg = new SelectPortalDialog() ) {
				selDlg.ShowDialog();

				// Cancelling keeps the current portal and list unchanged.
				if( selDlg.Cancelled )
					return;

				this.Portal = selDlg.SelectedPortal;
				this.bPortal.Text = this.Portal["name"] + " (#" + this.Portal["id"] + ")";

				this.ReloadSelections();
			}

		}

		private void bRefresh_Click( object sender, EventArgs e )
		{
			this.ReloadSelections();
		}

		private void bAdd_Click( object sender, EventArgs e )
		{
			// A blank Ini opens the dialog for a new selection.
			using( RecordSelectionDialog selDlg = new RecordSelectionDialog( this.Portal, new Ini() ) ) {
				selDlg.ShowDialog();

				if( selDlg.Cancelled )
					return;

				this.ReloadSelections();
			}

		}

		private void bEdit_Click( object sender, EventArgs e )
		{
			using( RecordSelectionDialog selDlg = new RecordSelectionDialog( this.Portal, this.SelList.SelectedItems[0].Tag as Ini ) ) {
				selDlg.ShowDialog();

				if( selDlg.Cancelled )
					return;

				this.ReloadSelections();
			}
		}

		private void bDelete_Click( object sender, EventArgs e )
		{
			if( MessageBox.Show( "Do you really want to delete " + this.SelList.SelectedItems.Count.ToString() + " selected selection(s)?", "Delete selection(s)?", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No )
				return;

			Int32 ok = 0, fail = 0;

			try {
				Ini para = new Ini();
				para["sid"] = WebserviceRequest.SessionId;

				// The same para is reused; portal and id are overwritten for each item. An
				// exception stops the loop, leaving the remaining items uncounted.
				foreach( ListViewItem item in this.SelList.SelectedItems ) {
					Ini sel = item.Tag as Ini;

					para["portal"] = this.Portal == null? "-1": this.Portal["id"];
					para["id"] = sel["id"];

					if( WebserviceRequest.SendRequestBool(  WebserviceRequest.GetServiceUri( "table" ), "DeleteSelection", para ) )
						ok++;
					else
						fail++;
				}
			} catch( Exception exp ) {
				MessageBox.Show( exp.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			// Any success gives a summary with both counts; with no success a warning is shown
			// even if some requests failed. The list is reloaded in every case.
			if( ok > 0 ) {
				List<String> msg = new List<string>();

				if( ok > 0 )
					msg.Add( ok.ToString() + " selection(s) was/were deleted." );

				if( fail > 0 )
					msg.Add( "When deleting " + fail.ToString() + " selection(s) an error occoured." );

				MessageBox.Show( String.Join( "\n\n", msg.ToArray() ), "Selection(s) deleted", MessageBoxButtons.OK, MessageBoxIcon.Information );

			} else {
				MessageBox.Show( "No selection was deleted.", "Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}

			this.ReloadSelections();
		}

		private void bView_Click( object sender, EventArgs e )
		{
			try {
				// bView is visible only when a design was passed in, which is what supplies
				// Design's id here. The dialog opens non-modally.
				new TableDataDialog( this.Portal == null? 0 : this.Portal.AsInt( "id" ), this.Design.AsInt( "id" ), ( this.SelList.SelectedItems[0].Tag as Ini ).AsInt( "id" ), true ).Show();
			} catch( Exception exp ) {
				MessageBox.Show( exp.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void SelList_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetButtons();

			if( this.SelList.SelectedItems.Count < 1 ) {
				this.Split.Panel2Collapsed = true;
			} else {
				// With a Design the lower panel stays collapsed. Without one, the first selection
				// creates the designs control and later ones only retarget its Selection.
				this.Split.Panel2Collapsed = this.Design != null;

				if( this.Design == null ) {
					if( this.Split.Panel2.Controls.Count < 1 ) {
						Control ctrlDesigns = new Management_Tables_Designs( this.Dialog, this.Table, null, this.Portal, this.SelList.SelectedItems[0].Tag as Ini );
						this.Split.Panel2.Controls.Add( ctrlDesigns );
						ctrlDesigns.Dock = DockStyle.Fill;
					} else {
						( this.Split.Panel2.Controls[0] as Management_Tables_Designs ).Selection = this.SelList.SelectedItems[0].Tag as Ini;
					}
				}


				this.SelList.SelectedItems[0].EnsureVisible();
			}
		}

		private void SelList_DoubleClick(object sender, EventArgs e)
		{

			// Double-click opens the data view when it is available and otherwise falls back to
			// Edit.
			if( this.bView.Visible && this.bView.Enabled )
				this.bView.PerformClick();
			else
				this.bEdit.PerformClick();

		}
	}
}
