/*
 * Edits the access control list of one object fetched from the "acl" web service and sends the
 * changes back with UpdateAcl. The constructor loads the object into an Ini. Its "permissions",
 * "users" and "groups" lists and its comma-separated "permission_users_<id>" and
 * "permission_groups_<id>" id strings are the shared state that every method reads and edits in
 * place. The first tab edits permissions per user or group through check boxes, and the second
 * edits users and groups per permission. RebuildLists redraws both views from that state. Nothing
 * reaches the server until Save, which rebuilds the per-permission lists and sets Cancelled to
 * false only when the call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal {
    public partial class PermissionDialog:Form {
        /// <summary>
        /// Loads the object's ACL through the service's ObjectInformation call using the current
        /// session id. An empty reply throws, so no dialog is created for an id the service does
        /// not return.
        /// </summary>
        public PermissionDialog(int id, string type=null) {
            var ini=new Ini();
            ini["sid"]=WebserviceRequest.SessionId;
            ini["oid"]=id.ToString();
            Object=WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("acl"),"ObjectInformation",ini);
            if(Object.Count<1)
                throw new Exception("Could not load ACL object #"+id.ToString());
            // A type passed in wins over the stored one. An empty stored type becomes null, which
            // bDocs_LinkClicked passes on unchanged.
            if(type!=null)
                AclType=type;
            else if(Object["type"]!="")
                AclType=Object["type"];
            else
                AclType=null;
            // Stays true unless bSave_Click completes a successful save, so closing by any other
            // route reports cancellation to the caller.
            Cancelled=true;
            InitializeComponent();
            UserGroupsList.SetGroupCollapse();
            PermUserGroupsList.SetGroupCollapse();
            lName.Text=Object["name"];
            iAccess.Text=Object["access"];
            // Both permission controls get the same names. Both are sorted, so they show the names
            // alphabetically rather than in the object's list order.
            foreach(string perm in Permissions) {
                PermissionList.Items.Add(perm);
                PermList.Items.Add(perm);
            }
            // Fills both tabs and sets the button and panel state for the initial empty selection.
            RebuildLists();
        }

        public bool Cancelled { get; private set; }
        /// <summary>
        /// Ini returned by the service. The grant, revoke, add and delete handlers all change it in
        /// place.
        /// </summary>
        public Ini Object { get; private set; }
        public string AclType { get; private set; }

        // Permissions Access
        public List<string> Permissions {
            // Each entry of the "permissions" list is itself a serialized Ini, and its "name" is
            // collected here. A fresh list is built on every read.
            get{
                var result=new List<string>();
                foreach(var perm in Object.AsList("permissions")) {
                    var p=new Ini(perm);
                    result.Add(p["name"]);
                }
                return result;
            }
        }

        /// <summary>
        /// Resolves each stored entry by its "id" through CachedLists, and User does the same for
        /// users. int.Parse throws if an id is not numeric.
        /// </summary>
        public List<Ini> Groups {
            get {
                var result=new List<Ini>();
                foreach(var group in Object.AsList("groups")) {
                    var p=new Ini(group);
                    result.Add(CachedLists.GetGroup(int.Parse(p["id"])));
                }
                return result;
            }
        }

        public List<Ini> User {
            get {
                var result=new List<Ini>();
                foreach(var user in Object.AsList("users")) {
                    var p=new Ini(user);
                    result.Add(CachedLists.GetUserById(int.Parse(p["id"])));
                }
                return result;
            }
        }

        /// <summary>
        /// Collects every listed user and group and every one that holds at least one permission,
        /// each only once, even when it holds several.
        /// </summary>
        public List<Ini> UserGroups {
            get {
                var result=new List<Ini>();
                foreach(var uo in User.Concat(Groups)) if(!result.Contains(uo)) result.Add(uo);
                foreach(string perm in Permissions) foreach(var uo in GetUserGroups(perm)) if(!result.Contains(uo)) result.Add(uo);
                return result;
            }
        }

        /// <summary>
        /// The user or group whose permissions the first tab's check boxes show. Edits to the boxes
        /// are written back only when this selection changes.
        /// </summary>
        public Ini SelectedObject { get; set; }
        public Ini SelectedPermObject { get; set; }
        /// <summary>
        /// Linear search by name that returns the first match. A null result makes GetUserGroups,
        /// GrantPermission and RevokePermission do nothing.
        /// </summary>
        public Ini GetPermission(string name) {
            foreach(string perm in Object.AsList("permissions")) {
                var ini=new Ini(perm);
                if(ini["name"]==name) return ini;
            }
            return null;
        }
        /// <summary>
        /// Users and groups are kept in separate id strings, so IsUser picks which key family to
        /// search, and a permission whose key is missing is skipped. For example, with
        /// "permission_groups_4" = "2,5", group 5 gets that permission but group 25 does not,
        /// because ids are compared whole after splitting.
        /// </summary>
        public List<string> GetPermissions(Ini obj) {
            var result=new List<string>();
            if(IsUser(obj)) {
                foreach(var permobj in Object.AsList("permissions")) {
                    var perm=new Ini(permobj);
                    var users=Object.ContainsKey("permission_users_"+perm["id"])?
                        Object["permission_users_"+perm["id"]].Split(",".ToCharArray()):
                        null;
                    if(users==null||!users.Contains(obj["id"])) continue;
                    result.Add(perm["name"]);
                }
            } else {
                foreach(var permobj in Object.AsList("permissions")) {
                    var perm=new Ini(permobj);
                    var groups=Object.ContainsKey("permission_groups_"+perm["id"])?
                        Object["permission_groups_"+perm["id"]].Split(",".ToCharArray()):
                        null;
                    if(groups==null||!groups.Contains(obj["id"])) continue;
                    result.Add(perm["name"]);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null for an unknown permission name, otherwise users followed by groups. A key
        /// holding "" splits into one empty entry, and the users[0] check skips it so no empty id
        /// reaches int.Parse.
        /// </summary>
        public List<Ini> GetUserGroups(string perm) {
            var p=GetPermission(perm);
            if(p==null) return null;
            var result=new List<Ini>();
            var users=
                Object.ContainsKey("permission_users_"+p["id"])? Object["permission_users_"+p["id"]].Split(",".ToCharArray()):
                null;
            if(users!=null&&users[0]!="")
                foreach(var u in users) result.Add(CachedLists.GetUserById(int.Parse(u)));
            users=
                Object.ContainsKey("permission_groups_"+p["id"])?
                Object["permission_groups_"+p["id"]].Split(",".ToCharArray()):
                null;
            if(users!=null&&users[0]!="")
                foreach(var u in users) result.Add(CachedLists.GetGroup(int.Parse(u)));
            return result;
        }
        /// <summary>
        /// Adds the id once only. For example, "3,7" with 9 granted becomes "3,7,9", and a missing
        /// key or an empty list left by a revoke becomes just "9".
        /// </summary>
        public void GrantPermission(Ini obj,string perm) {
            var p=GetPermission(perm);
            if(p==null) return;
            if(IsUser(obj)) {
                if(Object.ContainsKey("permission_users_"+p["id"])) {
                    var users=new List<string>(Object["permission_users_"+p["id"]].Split(",".ToCharArray(),StringSplitOptions.RemoveEmptyEntries));
                    if(!users.Contains(obj["id"])) users.Add(obj["id"]);
                    Object["permission_users_"+p["id"]]=string.Join(",",users);
                } else {
                    Object["permission_users_"+p["id"]]=obj["id"];
                }
            } else {
                if(Object.ContainsKey("permission_groups_"+p["id"])) {
                    var groups=new List<string>(Object["permission_groups_"+p["id"]].Split(",".ToCharArray(),StringSplitOptions.RemoveEmptyEntries));
                    if(!groups.Contains(obj["id"])) groups.Add(obj["id"]);
                    Object["permission_groups_"+p["id"]]=string.Join(",",groups);
                } else {
                    Object["permission_groups_"+p["id"]]=obj["id"];
                }
            }
        }
        /// <summary>
        /// Splits without dropping empty entries. Revoking 9 from "9" therefore leaves the key
        /// present with the value "", which readers treat as no ids. Revoking an id that is absent
        /// rewrites the same string, and a missing key stays missing.
        /// </summary>
        public void RevokePermission(Ini obj,string perm) {
            var p=GetPermission(perm);
            if(p==null) return;
            if(IsUser(obj)) {
                if(Object.ContainsKey("permission_users_"+p["id"])) {
                    var users=new List<string>(Object["permission_users_"+p["id"]].Split(",".ToCharArray()));
                    if(users.Contains(obj["id"])) users.Remove(obj["id"]);
                    Object["permission_users_"+p["id"]]=string.Join(",",users);
                }
            } else {
                if(Object.ContainsKey("permission_groups_"+p["id"])) {
                    var groups=new List<string>(Object["permission_groups_"+p["id"]].Split(",".ToCharArray()));
                    if(groups.Contains(obj["id"])) groups.Remove(obj["id"]);
                    Object["permission_groups_"+p["id"]]=string.Join(",",groups);
                }
            }
        }
        /// <summary>
        /// Users are told apart from groups only by the presence of a "number" key. GetListItem,
        /// the permission lookups and bSave_Click all depend on this test.
        /// </summary>
        public bool IsUser(Ini obj)=>obj.ContainsKey("number");

        /// <summary>
        /// Derives all enabled and collapsed states from the current selections. The check boxes
        /// are hidden while no user or group is selected, and the second tab's holder list is
        /// hidden while no permission is selected.
        /// </summary>
        private void SetButtons() {
            bDelete.Enabled=UserGroupsList.SelectedItems.Count>0;
            bAddPermGroup.Enabled=bAddPermUser.Enabled=PermList.SelectedItems.Count>0;
            bPermDelete.Enabled=PermList.SelectedItems.Count>0&&PermUserGroupsList.SelectedItems.Count>0;
            Split.Panel2Collapsed=UserGroupsList.SelectedItems.Count<1;
            PermSplit.Panel2Collapsed=PermList.SelectedItems.Count<1;
        }
        /// <summary>
        /// Clears and refills both list views from Object. The filter is lowercased, and a row
        /// stays when any of id, aid, number, name, intname or email contains it. id and aid are
        /// matched without lowering. For example, "Ma" becomes "ma" and keeps a group named
        /// "Marketing".
        /// </summary>
        private void RebuildLists() {
            UserGroupsList.SuspendLayout();
            UserGroupsList.BeginUpdate();
            UserGroupsList.Items.Clear();
            string filter=iFilter.Text.ToLower();
            foreach(var i in UserGroups) {
                if(filter!="" &&
                    !i["id"].Contains(filter) &&
                    !i["aid"].Contains(filter) &&
                    !i["number"].ToLower().Contains(filter) &&
                    !i["name"].ToLower().Contains(filter) &&
                    !i["intname"].ToLower().Contains(filter) &&
                    !i["email"].ToLower().Contains(filter)
                ) continue;
                UserGroupsList.Items.Add(GetListItem(i));
            }
            UserGroupsList.EndUpdate();
            UserGroupsList.ResumeLayout(true);
            PermUserGroupsList.SuspendLayout();
            PermUserGroupsList.BeginUpdate();
            PermUserGroupsList.Items.Clear();
            // The second list only has content while a permission is selected, and it shows the
            // holders of that one permission.
            if(PermList.SelectedItems.Count>0) {
                filter=iPermFilter.Text.ToLower();
                foreach(var i in GetUserGroups((string)PermList.SelectedItems[0])) {
                    if(filter!="" &&
                        !i["id"].Contains(filter) &&
                        !i["aid"].Contains(filter) &&
                        !i["number"].ToLower().Contains(filter) &&
                        !i["name"].ToLower().Contains(filter) &&
                        !i["intname"].ToLower().Contains(filter) &&
                        !i["email"].ToLower().Contains(filter)
                    ) continue;
                    PermUserGroupsList.Items.Add(GetListItem(i,true));
                }
            }
            PermUserGroupsList.EndUpdate();
            PermUserGroupsList.ResumeLayout(true);
            SetButtons();
        }
        /// <summary>
        /// Tag keeps the Ini so the handlers can recover it from a selected row. Users show their
        /// email and image 0, and groups show their name and image 1. perm picks the second tab's
        /// list groups instead of the first tab's. For example, group 12 with an empty intname gets
        /// the tool tip "#12".
        /// </summary>
        private ListViewItem GetListItem(Ini obj,bool perm=false) {
            var r=new ListViewItem();
            r.Tag=obj;
            if(IsUser(obj)) {
                r.ImageIndex=0; //User
                r.Text=obj["email"];
                r.ToolTipText="#"+obj["id"]+" ("+obj["number"]+")";
                r.Group=perm?PermUserGroupsList.Groups["gPermUser"]:UserGroupsList.Groups["gUser"];
            } else {
                r.ImageIndex=1; //Group
                r.Text=obj["name"];
                r.ToolTipText="#"+obj["id"]+(obj["intname"]==""?"":" ("+obj["intname"]+")");
                r.Group=perm?PermUserGroupsList.Groups["gPermGroups"]:UserGroupsList.Groups["gGroups"];
            }
            return r;
        }

        /// <summary>
        /// Releases the designer container, which owns the image list and the timers.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing&&(components!=null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns early when User already contains the chosen user. Otherwise the user's
        /// serialized Ini is appended to "users", and the user is shown with no permissions yet.
        /// </summary>
        private void bAddUser_Click(object sender,EventArgs e) {
            using(var dialog=new SelectUserDialog()) {
                dialog.ShowDialog();
                if(dialog.Cancelled) return;
                if(User.Contains(dialog.SelectedUser)) return;
                var ul=new List<string>(Object.AsList("users"));
                ul.Add(dialog.SelectedUser.AsString);
                Object.SetList("users",ul.ToArray());
                RebuildLists();
            }
        }

        private void bAddGroup_Click(object sender,EventArgs e) {
            using(var dialog=new SelectGroupDialog()) {
                dialog.ShowDialog();
                if(dialog.Cancelled) return;
                if(Groups.Contains(dialog.SelectedGroup)) return;
                var ul=new List<string>(Object.AsList("groups"));
                ul.Add(dialog.SelectedGroup.AsString);
                Object.SetList("groups",ul.ToArray());
                RebuildLists();
            }
        }

        /// <summary>
        /// Revokes every permission each selected object holds, then drops it from the users or
        /// groups list. An object shown only because it holds a permission, and absent from that
        /// list, leaves idx at -1, so only the revocation applies.
        /// </summary>
        private void bDelete_Click(object sender,EventArgs e) {
            if(MessageBox.Show(
                "Do you really want to revoke all permissions for "+UserGroupsList.SelectedItems.Count+" object(s)?","Revoke all permissions",
                MessageBoxButtons.YesNo,MessageBoxIcon.Question
            )==DialogResult.No) return;
            foreach(ListViewItem i in UserGroupsList.SelectedItems) {
                var obj=i.Tag as Ini;
                foreach(var perm in GetPermissions(obj))
                    RevokePermission(obj,perm);
                if(IsUser(obj)) {
                    int idx=-1;
                    // User is rebuilt on each read, so the removal edits this copy and is then
                    // written back as serialized entries.
                    var userlist=User;
                    for(int j=0;j<userlist.Count;j++) if(userlist[j]["id"]==obj["id"]) {
                            idx=j;
                            break;
                        }
                    if(idx>-1) {
                        userlist.RemoveAt(idx);
                        var slist=new List<string>();
                        foreach(var k in userlist) slist.Add(k.AsString);
                        Object.SetList("users",slist.ToArray());
                    }
                } else {
                    int idx=-1;
                    var grouplist=Groups;
                    for(int j=0;j<grouplist.Count;j++) if(grouplist[j]["id"]==obj["id"]) {
                            idx=j;
                            break;
                        }
                    if(idx>-1) {
                        grouplist.RemoveAt(idx);
                        var slist=new List<string>();
                        foreach(var k in grouplist) slist.Add(k.AsString);
                        Object.SetList("groups",slist.ToArray());
                    }
                }
            }
            RebuildLists();
        }

        /// <summary>
        /// Each keystroke restarts the 300 ms timer, so the lists rebuild once after typing pauses
        /// instead of once per character.
        /// </summary>
        private void iFilter_TextChanged(object sender,EventArgs e) {
            UserGroupFilterTimer.Stop();
            UserGroupFilterTimer.Start();
        }

        /// <summary>
        /// Before switching, writes the check box state of the previously selected object into
        /// Object: checked names are granted and unchecked names revoked. Without this step, check
        /// box edits would be lost when the selection moves.
        /// </summary>
        private void UserGroupList_SelectedIndexChanged(object sender,EventArgs e) {
            if(SelectedObject!=null) {
                foreach(var perm in PermissionList.Items) {
                    if(PermissionList.CheckedItems.Contains(perm)) {
                        GrantPermission(SelectedObject,(string)perm);
                    } else {
                        RevokePermission(SelectedObject,(string)perm);
                    }
                }
            }
            // Then loads the check boxes for the new selection, or clears them all when nothing is
            // selected.
            if(UserGroupsList.SelectedItems.Count>0) {
                SelectedObject=UserGroupsList.SelectedItems[0].Tag as Ini;
                var ps=GetPermissions(SelectedObject);
                for(int i=0;i<PermissionList.Items.Count;i++)
                    PermissionList.SetItemChecked(i,ps.Contains((string)PermissionList.Items[i]));
            } else {
                SelectedObject=null;
                for(int i=0;i<PermissionList.Items.Count;i++)
                    PermissionList.SetItemChecked(i,false);
            }
            SetButtons();
        }

        /// <summary>
        /// Delete goes through the button so its confirmation still applies. Ctrl+A sets Selected
        /// on every row inside one update batch and then refreshes the buttons.
        /// </summary>
        private void UserGroupsList_KeyDown(object sender,KeyEventArgs e) {
            switch(e.KeyCode) {
            case Keys.Delete:
                bDelete.PerformClick();
                break;
            case Keys.A:
                if(!e.Control) return;
                UserGroupsList.SuspendLayout();
                UserGroupsList.BeginUpdate();
                foreach(ListViewItem i in UserGroupsList.Items) i.Selected=true;
                UserGroupsList.EndUpdate();
                UserGroupsList.ResumeLayout(true);
                SetButtons();
                break;
            }
        }
        /// <summary>
        /// The button is enabled only while a permission is selected, which SelectedItems[0]
        /// requires. A user missing from the "users" list is added there before the permission is
        /// granted.
        /// </summary>
        private void bAddPermUser_Click(object sender,EventArgs e) {
            var perm=(string)PermList.SelectedItems[0];
            using(var dialog=new SelectUserDialog()) {
                dialog.ShowDialog();
                if(dialog.Cancelled) return;
                if(!User.Contains(dialog.SelectedUser)) {
                    var ul=new List<string>(Object.AsList("users"));
                    ul.Add(dialog.SelectedUser.AsString);
                    Object.SetList("users",ul.ToArray());
                }
                GrantPermission(dialog.SelectedUser,perm);
                RebuildLists();
            }
        }
        /// <summary>
        /// Same flow as for users, using the "groups" list and SelectGroupDialog.
        /// </summary>
        private void bAddPermGroup_Click(object sender,EventArgs e) {
            var perm=(string)PermList.SelectedItems[0];
            using(var dialog=new SelectGroupDialog()) {
                dialog.ShowDialog();
                if(dialog.Cancelled) return;
                if(!Groups.Contains(dialog.SelectedGroup)) {
                    var ul=new List<string>(Object.AsList("groups"));
                    ul.Add(dialog.SelectedGroup.AsString);
                    Object.SetList("groups",ul.ToArray());
                }
                GrantPermission(dialog.SelectedGroup,perm);
                RebuildLists();
            }
        }
        /// <summary>
        /// Revokes only the selected permission for the selected rows. After the rebuild those rows
        /// disappear, because they no longer hold it.
        /// </summary>
        private void bPermDelete_Click(object sender,EventArgs e) {
            var perm=(string)PermList.SelectedItems[0];
            if(MessageBox.Show(
                "Do you really want to revoke the \""+perm+"\" permission for "+PermUserGroupsList.SelectedItems.Count+" object(s)?","Revoke permission",
                MessageBoxButtons.YesNo,MessageBoxIcon.Question
            )==DialogResult.No) return;
            foreach(ListViewItem i in PermUserGroupsList.SelectedItems)
                RevokePermission(i.Tag as Ini,perm);
            RebuildLists();
        }
        private void iPermFilter_TextChanged(object sender,EventArgs e) {
            PermissionFilterTimer.Stop();
            PermissionFilterTimer.Start();
        }

        /// <summary>
        /// Only the button states depend on this list's selection.
        /// </summary>
        private void PermUserGroupsList_SelectedIndexChanged(object sender,EventArgs e)=>SetButtons();
        private void PermUserGroupsList_KeyDown(object sender,KeyEventArgs e) {
            switch(e.KeyCode) {
            case Keys.Delete:
                bPermDelete.PerformClick();
                break;
            case Keys.A:
                if(!e.Control) return;
                PermUserGroupsList.SuspendLayout();
                PermUserGroupsList.BeginUpdate();
                foreach(ListViewItem i in PermUserGroupsList.Items) i.Selected=true;
                PermUserGroupsList.EndUpdate();
                PermUserGroupsList.ResumeLayout(true);
                SetButtons();
                break;
            }
        }
        /// <summary>
        /// Choosing another permission rebuilds the lists so the second list shows that
        /// permission's holders.
        /// </summary>
        private void PermList_SelectedIndexChanged(object sender,EventArgs e)=>RebuildLists();

        /// <summary>
        /// Clearing the selection fires the selection handler, which writes any pending check box
        /// edits for the current object into Object before the ACL is built from it.
        /// </summary>
        private void bSave_Click(object sender,EventArgs e) {
            UserGroupsList.SelectedItems.Clear();
            var acl=new Ini();
            // For each permission, the ids of its holders are split by IsUser into a user list and
            // a group list, and a permission with no holders sends empty strings. Only these lists
            // and the access text go into the request; the "users" and "groups" lists are not
            // sent.
            foreach(var perm in Permissions) {
                var p=GetPermission(perm);
                var users=new List<string>();
                var groups=new List<string>();
                foreach(var obj in GetUserGroups(perm)) {
                    if(IsUser(obj))
                        users.Add(obj["id"]);
                    else
                        groups.Add(obj["id"]);
                }
                acl["permission_users_"+p["id"]]=string.Join(",",users.ToArray());
                acl["permission_groups_"+p["id"]]=string.Join(",",groups.ToArray());
            }
            acl["access"]=iAccess.Text;
            var ini=new Ini();
            ini["sid"]=WebserviceRequest.SessionId;
            ini["id"]=Object["id"];
            ini["acl"]=acl.AsString;
            // A false reply or an exception shows an error and keeps the dialog open with
            // Cancelled still true, so the user can try again.
            try {
                if(!WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("acl"),"UpdateAcl",ini)) {
                    MessageBox.Show("It was not possible to save the ACL.","Saving failed",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
            } catch(Exception ex) {
                MessageBox.Show("Error saving ACL: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
            }
            Cancelled=false;
            Close();
        }

        /// <summary>
        /// Leaves Cancelled true, and edits made to Object are not sent anywhere.
        /// </summary>
        private void bCancel_Click(object sender,EventArgs e)=>Close();
        /// <summary>
        /// Stops the timer first so it fires only once per pause in typing, and the permission
        /// filter timer below does the same.
        /// </summary>
        private void UserGroupFilterTimer_Tick(object sender,EventArgs e) {
            UserGroupFilterTimer.Stop();
            RebuildLists();
        }
        private void PermissionFilterTimer_Tick(object sender,EventArgs e) {
            PermissionFilterTimer.Stop();
            RebuildLists();
        }
        private void lName_DoubleClick(object sender,EventArgs e)=>Clipboard.SetText(lName.Text);
        /// <summary>
        /// Backslashes in the type become underscores before the documentation lookup, and a null
        /// type is passed on as null.
        /// </summary>
        private void bDocs_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e)=> AclDocumentation.ShowDocumentation(AclType==null?null:AclType.Replace('\\','_'));
    }
}
