// Stand-in for the maker's portal server, which is not to be had: each call the management
// program makes, answered from what the store holds, in the shape its caller reads.
using System;
using System.Collections.Generic;
using System.Linq;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortalServer
{
    public class Services
    {
        private readonly Store db;
        private readonly Dictionary<string, Func<Ini, object>> calls = new Dictionary<string, Func<Ini, object>>(StringComparer.OrdinalIgnoreCase);
        private string baseUri;

        private static readonly string[] Transient = { "sid", "_call", "id", "token" };

        public Services(Store store)
        {
            db = store;

            // auth
            On("auth:Environment", a => Environment(a["sid"]));
            On("auth:GetCountries", a => db.One("countries"));
            On("auth:SoftwareUpdate", a =>
            {
                var sw = db.Get("software", a["software"]);
                bool newer = sw != null && sw.AsInt("version") > a.AsInt("version");
                return a.AsBool("check") ? (object)newer : Zip(sw["folder"]);
            });
            On("auth:SoftwareSetup", a =>
            {
                var skip = Store.Ids(a["installed"]).Concat(Store.Ids(a["dismiss"]));
                var sw = db.All("software").FirstOrDefault(x => x.AsBool("setup") && !skip.Contains(x["id"]));
                return a.AsBool("check") ? (object)(sw?["id"] ?? "") : Zip(sw["folder"]);
            });

            // acl
            On("acl:Users", a => Store.List((a.AsInt("gid") == 0 ? db.All("user") : Members("user", a["gid"])).Select(Public)));
            On("acl:Groups", a => Store.List(a.AsInt("gid") == 0 ? db.All("group") : Members("group", a["gid"])));
            On("acl:GroupGroups", a => Store.List(Members("group", a["gid"])));
            On("acl:UserGroups", a => Store.List(db.All("group").Where(g => Store.Ids(g["users"]).Contains(a["uid"]))));
            On("acl:LoadUser", a => Public(a.AsInt("uid") > 0 ? db.Get("user", a["uid"]) : db.Where("user", "aid", a["aid"]).FirstOrDefault()));
            On("acl:LoadGroup", a => db.Get("group", a["gid"]) ?? new Ini());
            On("acl:CreateGroup", a => db.Add("group", new Ini { { "name", a["name"] } }).AsInt("id"));
            On("acl:UpdateGroup", a => Set(db.Get("group", a["gid"]), "name", a["name"]));
            On("acl:DeleteGroup", a => db.Delete("group", new[] { a["id"] }) > 0);
            On("acl:AddUserToGroup", a => Member(a["gid"], "users", a["uid"], true));
            On("acl:RemoveUserFromGroup", a => Member(a["gid"], "users", a["uid"], false));
            On("acl:AddGroupToGroup", a => Member(a["tid"], "groups", a["gid"], true));
            On("acl:RemoveGroupFromGroup", a => Member(a["tid"], "groups", a["gid"], false));
            On("acl:LoadObject", a => db.Get("aclobject", a["oid"]) ?? db.Where("aclobject", "object", a["oid"]).FirstOrDefault() ?? new Ini());
            On("acl:ObjectInformation", a => ObjectInformation(a["oid"]));
            On("acl:UpdateAcl", a => Merge(db.Get("aclobject", a["id"]), a.AsIni("acl")));
            On("acl:GetAvailableDocumentation", a => db.All("documentation").Aggregate(new Ini(), (i, d) => { i[d["id"]] = d["id"]; return i; }));
            On("acl:GetDocumentation", a => db.Get("documentation", a["type"])?["html"] ?? "");

            // account: the list sends account ids to Delete, user ids to the others
            On("account:Delete", a => db.All("user").RemoveAll(u => Store.Ids(a["ids"]).Contains(u["aid"])) > 0);
            On("account:Lock", a => Set(db.Get("user", a["id"]), "locked", "1"));
            On("account:UnLock", a => Set(db.Get("user", a["id"]), "locked", "0"));
            On("account:AddAdministrator", a => Set(db.Get("user", a["id"]), "admin", "1"));
            On("account:RemoveAdministrator", a => Set(db.Get("user", a["id"]), "admin", "0"));
            On("account:SetPwd", a => Set(db.Where("user", "aid", a["id"]).FirstOrDefault(), "pwd", a["pwd"]));
            On("account:CreateAccount", a => CreateAccount(a["email"], a["locale"]).AsInt("aid"));

            // customer
            On("customer:CustomerNumberExists", a => db.Where("user", "number", a["number"]).Any());
            On("customer:EmailExists", a => db.All("user").Any(u => string.Equals(u["email"], a["email"], StringComparison.OrdinalIgnoreCase)));
            On("customer:Create", a =>
            {
                var d = a.AsIni("data");
                var u = CreateAccount(d["email"], d["language"]);
                u["number"] = d["number"]; u["layout"] = d["layout"]; u["pwd"] = a["pwd"];
                return u.AsInt("customer");
            });
            On("customer:Load", a => Customer(a["id"]) is Ini u ? new Ini { { "id", u["customer"] }, { "account", u["aid"] }, { "number", u["number"] }, { "email", u["email"] } } : new Ini());
            On("customer:Update", a =>
            {
                var u = Customer(a["id"]);
                var d = a.AsIni("data");
                return Merge(u, new Ini { { "email", d["email"] }, { "locale", d["language"] }, { "layout", d["layout"] } });
            });

            // portal
            On("portal:Portals", a => Store.List(db.All("portal")));
            On("portal:LoadPortal", a => db.Get("portal", a["id"]) ?? new Ini());
            On("portal:AddPortal", a => db.Add("portal", new Ini { { "name", a["name"] }, { "prefix", a["prefix"] }, { "db", a["db"] }, { "enabled", "1" }, { "start", "0" }, { "_aclid", AclObject("Portal " + a["name"], "cydavia\\Portal") } }).AsInt("id"));
            On("portal:UpdatePortal", a => Merge(db.Get("portal", a["id"]), Record(a)));
            On("portal:DeletePortal", a => db.Delete("portal", new[] { a["id"] }) > 0 && db.All("selector").RemoveAll(s => s["pid"] == a["id"]) >= 0);
            On("portal:SetStartPortal", a => db.Get("portal", a["id"]) is Ini p && db.All("portal").All(x => Set(x, "start", x == p ? "1" : "0")));
            On("portal:ClearClientCache", a => Set(db.Get("portal", a["id"]), "cachecleared", TimeStamp.ToUnixTimestamp(DateTime.Now).ToString()));
            On("portal:GetUri", a => db.Where("selector", "pid", a["id"]).Select(s => "http://" + s["domain"] + s["path"]).FirstOrDefault() ?? baseUri + "?portal=" + a["id"]);
            On("portal:PortalSelectors", a => Store.List(db.Where("selector", "pid", a["id"])));
            On("portal:AddPortalSelector", a => db.Add("selector", new Ini { { "pid", a["pid"] }, { "path", a["path"] }, { "domain", a["domain"] }, { "_aclid", AclObject("Portal selector " + a["domain"] + a["path"], "selector") } }).AsInt("id"));
            On("portal:UpdatePortalSelector", a => Merge(db.Get("selector", a["id"]), new Ini { { "path", a["path"] }, { "domain", a["domain"] } }));
            On("portal:DeletePortalSelector", a => db.Delete("selector", new[] { a["id"] }) > 0);

            // table
            On("table:TableNames", a => Tables(a).Aggregate(new Ini { AcceptEmpty = true }, (i, t) => { i[t["id"]] = db.Where("design", "table", t["id"]).Count().ToString(); return i; }));
            On("table:TableAclIds", a => Tables(a).Aggregate(new Ini(), (i, t) => { i[t["id"]] = t["object"] + "," + t["aclid"]; return i; }));
            On("table:TableFields", a => db.Where("field", "table", a["table"]).Aggregate(new Ini(), (i, f) => { i[f["field"]] = f.AsString; return i; }));
            On("table:TableDesigns", a => Store.List(db.Where("design", "table", a["table"]).Select(Named)));
            On("table:LoadDesign", a => Named(db.Get("design", a["id"]) ?? new Ini()));
            On("table:AddDesign", a => db.Add("design", Guarded(Record(a), "design")).AsInt("id").ToString());
            On("table:UpdateDesign", a => Merge(db.Get("design", a["id"]), Record(a)) ? a["id"] : "");
            On("table:DeleteDesign", a => db.Delete("design", new[] { a["id"] }) > 0);
            On("table:TableSelections", a => Store.List(db.Where("selection", "table", a["table"]).Select(Named)));
            On("table:AddSelection", a => db.Add("selection", Guarded(Record(a), "selection")).AsInt("id").ToString());
            On("table:UpdateSelection", a => Merge(db.Get("selection", a["id"]), Record(a)) ? a["id"] : "");
            On("table:DeleteSelection", a => db.Delete("selection", new[] { a["id"] }) > 0);
            On("table:LoadData", LoadData);
            On("table:DeleteData", a => db.Delete("row", Rows(Design(a["tdid"]), a.AsIni("add")).Select(r => r["id"]).Intersect(Store.Ids(a["ids"])).ToList()));
            On("table:DeleteAllData", a => db.Delete("row", Rows(Design(a["tdid"]), new Ini()).Select(r => r["id"]).ToList()));

            // form
            On("form:Forms", a => Store.List(db.Where("form", "table", a["table"])));
            On("form:Form", a => new Ini { { "settings", new Ini { ["fields"] = Store.List(db.Where("field", "table", a["table"]).Select(f => new Ini { { "field", f["field"] }, { "label", f["field"] }, { "len", f["len"] } })).AsString }.AsString } });
            On("form:LoadForm", a => db.Get("form", a["id"]) ?? new Ini());
            On("form:AddForm", a => db.Add("form", Guarded(Record(a), "form")).AsInt("id"));
            On("form:UpdateForm", a => Merge(db.Get("form", a["id"]), Record(a)) ? "1" : "0");
            On("form:DeleteForm", a => db.Delete("form", new[] { a["id"] }) > 0);
            On("form:LoadData", a => db.Get("row", a.ContainsKey("record") ? a["record"] : a["id"]) is Ini r && r["_table"] == Form(a)["table"] ? Row(r) : new Ini());
            On("form:AddData", a =>
            {
                var form = Form(a);
                if (form.Count == 0 || a.AsIni("data").Count == 0) return -1;
                // A new row starts from its table's defaults and the time it was created.
                var r = (db.Get("table", form["table"]) ?? new Ini()).AsIni("defaults");
                r["created"] = TimeStamp.ToUnixTimestamp(DateTime.Now).ToString();
                Merge(r, a.AsIni("add"));
                Merge(r, a.AsIni("data"));
                r["_table"] = form["table"];
                // A new licence gets a download token of its own.
                if (r["_table"] == "pdfmailer_licenses") r["token"] = Guid.NewGuid().ToString("N");
                return db.Add("row", Company(r)).AsInt("id");
            });
            On("form:UpdateData", a =>
            {
                var data = a.AsIni("data");
                var r = db.Get("row", a.ContainsKey("record") ? a["record"] : data["id"]);
                data.Remove("id");
                return r != null && r["_table"] == Form(a)["table"] && Merge(r, data) && Company(r) != null;
            });
            On("form:ValidateData", a => Form(a).Count > 0 && a.AsIni("data").Count > 0);

            // hylafax, at the environment's hylaserver, with its token
            On("hylafax:JobList", a => Fax(a) ? db.All("faxjob").Aggregate(new Ini(), (i, j) => { i[j["id"]] = j.AsString; return i; }) : null);
            On("hylafax:DeleteJobs", a => Fax(a) ? db.Delete("faxjob", Store.Ids(a["ids"])) : 0);

            // PDFMAILER licences: the rows of the licences table, and the brief service
            On("pdfmailerlicense:LicensePartner", a => db.All("partner").Aggregate(new Ini(), (i, p) => { i[p["id"]] = p["name"]; return i; }));
            On("pdfmailerlicense:GetLicenseOptions", a => Licenses().FirstOrDefault(l => l["id"] == a["id"])?["options"] ?? "");
            On("pdfmailerlicense:ExportLicenses", a => System.Text.Encoding.UTF8.GetBytes(string.Join("\r\n", Licenses().Select(l => string.Join(";", l["id"], l["company"], l["email"], l["product"], l["enabled"])))));
            On("pdfmailerlicense:HadTestLicense", a => Licenses().Any(l => l["email"] == a["email"] && l.AsBool("test")));
            On("pdfmailerlicense:CreateAccount", a => CreateAccount(a["email"], a["locale"]).AsInt("aid"));
            On("pdfmailerlicense:InitializePdfmailer", a => db.Where("user", "aid", a["id"]).Any());
            On("pdfmailerlicense:UpdateContract", a => Contract(a["id"], l => { }));
            On("pdfmailerlicense:CancelCancellation", a => Contract(a["id"], l => { l["cancelled"] = "0"; l["finalcancelled"] = "0"; }));
            On("brief:LoadLicensePortals", a => Brief(a) ? db.All("portal").Aggregate(new Ini(), (i, p) => { i[p["id"]] = p["name"]; return i; }) : null);
            On("brief:LoadLicenseServer", a => Brief(a) ? db.All("licenseserver").Aggregate(new Ini(), (i, s) => { i[s["id"]] = s.AsString.Replace("{base}", baseUri); return i; }) : null);
            On("brief:LoadLicenseAccounts", a => Brief(a) ? Store.List(db.All("user").Select(u => new Ini { { "id", u["aid"] }, { "email", u["email"] } })) : null);
            On("brief:LoadLicenseAccount", a => Brief(a) ? (a.AsInt("id") > 0 ? db.Where("user", "aid", a["id"]).Select(u => u["email"]) : db.Where("user", "email", a["email"]).Select(u => u["aid"])).FirstOrDefault() ?? "" : "");
            On("brief:LoadLicensePortalCompany", a => Brief(a) ? db.Get("portal", a["id"])?["name"] ?? "" : "");
            On("brief:LoadLicenseServerCompany", a => Brief(a) ? db.Get("licenseserver", a["id"])?["company"] ?? "" : "");
            On("brief:OwnsPortal", a => Licenses().Any(l => l["email"] == a["email"] && l.AsInt("portal") > 0));
            On("brief:CheckUstId", a => System.Text.RegularExpressions.Regex.IsMatch(a["ustid"].Replace(" ", ""), "^[A-Z]{2}[0-9A-Z]{8,12}$") ? 0 : 2);

            // portal servers: passwords are kept encrypted for the account's certificate
            On("portalserver:Server", a =>
            {
                // An install or update ends once a list has shown it: the next list shows the server finished.
                var list = Store.List(db.All("server"));
                foreach (var s in db.All("server")) s["installing"] = s["updating"] = "0";
                return list;
            });
            On("portalserver:UsedNames", a => string.Join("\n", db.All("server").Select(s => s["name"])));
            On("portalserver:AddServer", a =>
            {
                var s = a.AsIni("data");
                s["status"] = "1"; s["installing"] = "1"; s["configuring"] = "0"; s["updating"] = "0"; s["discusage"] = "0";
                s["created"] = TimeStamp.ToUnixTimestamp(DateTime.Now).ToString(); s["updated"] = "0";
                db.Add("server", s);
                Passwords(s, a, a["sid"]);
                return s["id"];
            });
            On("portalserver:UpdateServer", a =>
            {
                var s = db.Get("server", a["id"]);
                if (s == null) return "0";
                var config = s.AsIni("config");
                Merge(config, a.AsIni("data").AsIni("config"));
                var data = a.AsIni("data");
                data.Remove("config");
                Merge(s, data);
                s.SetIni("config", config);
                return "1";
            });
            On("portalserver:DeleteServer", a => db.Delete("server", new[] { a["id"] }) > 0);
            On("portalserver:ResetServer", a =>
            {
                // A reset installs the server anew, with the root password it was given.
                var s = db.Get("server", a["id"]);
                if (s == null) return false;
                Passwords(s, a, a["sid"]);
                return Set(s, "installing", "1");
            });
            On("portalserver:UpdateServerBase", a => Set(db.Get("server", a["id"]), "updating", a["type"]));
            On("portalserver:UpdateServerStatus", a => Set(db.Get("server", a["id"]), "updated", TimeStamp.ToUnixTimestamp(DateTime.Now).ToString()));
            On("portalserver:RefreshPasswords", a =>
            {
                // The account's API passwords are copied into each server's config.
                var pwds = new WindowsIni(a["apipwd"]);
                foreach (var s in db.All("server")) Passwords(s, new Ini { { "apipwd", pwds[s.AsIni("config")["api"] + "pwd"] } }, a["sid"]);
                return true;
            });
            On("portalserver:CheckDnsConfig", a =>
            {
                try { return System.Net.Dns.GetHostAddresses(a["domain"]).Any(i => i.ToString() == a["ip"]) ? "" : "The domain does not point at " + a["ip"] + "."; }
                catch (Exception ex) { return ex.Message; }
            });
            // This stand-in plays every portal server too, so their addresses are its own.
            On("portalserver:ServerUri", a => db.Get("server", a["id"]) == null ? "" : baseUri);
            On("portalserver:FinalServerUri", a => db.Get("server", a["id"]) == null ? "" : baseUri);
            On("portalserver:ServerMaintenanceUri", a => db.Get("server", a["id"]) == null ? "" : baseUri + "maintenance/");
            On("portalserver:CreateServerSupportSessionId", a => db.Add("session", new Ini { { "user", db.Get("session", a["sid"])?["user"] }, { "server", a["id"] } })["id"]);

            // module
            // A module is enabled for all portals ("enabled") and for those its "portals" name.
            On("module:Modules", a => Store.List(db.All("module").Select(m => new Ini(m.AsString) { { "portalenabled", Store.Ids(m["portals"]).Contains(a["portal"]) ? "1" : "0" } })));
            // The settings form shows the values stored for the module in the scope asked for.
            On("module:ModuleSettingsForm", a => SettingsForm(db.Get("module", a["module"]), a["portal"]));
            On("module:GetModuleReadmeHtml", a => db.Get("module", a["module"])?["readme"] ?? "");
            On("module:GetModuleLicense", a => db.Get("module", a["module"])?["license"] ?? "");
            On("module:InstallModule", a => InstallModule(a));
            On("module:UninstallModule", a => db.Delete("module", new[] { a["module"] }) > 0);
            On("module:ModuleActivation", a => db.Get("module", a["module"]) is Ini m && (a.AsBool("global") ? Set(m, "enabled", a.AsBool("enabled") ? "1" : "0")
                : Set(m, "portals", Store.Join(Store.Ids(m["portals"]).Where(p => p != a["portal"]).Concat(a.AsBool("enabled") ? new[] { a["portal"] } : new string[0])))));
            On("module:UpdateModuleSettings", a => Set(db.Get("module", a["module"]), "settings" + a["portal"], a["data"]));
        }

        public void On(string name, Func<Ini, object> call) { calls[name] = call; }

        public object Call(string baseUri, string service, string method, Ini args)
        {
            this.baseUri = baseUri;
            Func<Ini, object> call;
            if (!calls.TryGetValue(service + ":" + method, out call)) throw new InvalidOperationException("unknown call " + service + ":" + method);
            return call(args);
        }


        /// <summary>The session's environment; values of the environment record may name {base}.</summary>
        private Ini Environment(string sid)
        {
            var user = db.Get("user", db.Get("session", sid)?["user"]);
            if (user == null) return new Ini();
            var env = new Ini();
            foreach (var kv in db.One("environment")) env[kv.Key] = kv.Value.Replace("{base}", baseUri);
            env.SetIni("accountinfo", new Ini { { "id", user["aid"] }, { "uid", user["id"] }, { "email", user["email"] }, { "admin", user["admin"] }, { "meta", user["meta"] } });
            env.SetIni("locales", db.All("locale").Aggregate(new Ini(), (i, l) => { i[l["id"]] = l["name"]; return i; }));
            env.SetIni("layouts", db.All("layout").Aggregate(new Ini(), (i, l) => { i.SetIni(l["id"], l); return i; }));
            return env;
        }

        /// <summary>
        /// Designs and selections name their table as "tablename" too, as their dialogs read it;
        /// the design list reads the delete option as "deleteable".
        /// </summary>
        private static Ini Named(Ini record)
        {
            var r = new Ini(record.AsString);
            r["tablename"] = r["table"];
            if (r.ContainsKey("deleteoption")) r["deleteable"] = r["deleteoption"];
            return r;
        }

        private static Ini Public(Ini user)
        {
            if (user == null) return new Ini();
            var u = new Ini(user.AsString);
            u.Remove("pwd");
            return u;
        }

        private Ini CreateAccount(string email, string locale)
        {
            var u = db.Add("user", new Ini { { "email", email }, { "locale", locale }, { "admin", "0" }, { "guest", "0" }, { "locked", "0" } });
            u["aid"] = (1000 + u.AsInt("id")).ToString();
            u["customer"] = (2000 + u.AsInt("id")).ToString();
            return u;
        }

        private Ini Customer(string id) => db.Where("user", "customer", id).FirstOrDefault();

        private IEnumerable<Ini> Members(string collection, string gid) => Store.Ids(db.Get("group", gid)?[collection == "user" ? "users" : "groups"]).Select(id => db.Get(collection, id)).Where(r => r != null);

        private bool Member(string gid, string key, string id, bool add)
        {
            var g = db.Get("group", gid);
            if (g == null || id == "") return false;
            var ids = Store.Ids(g[key]).Where(i => i != id).ToList();
            if (add) ids.Add(id);
            g[key] = Store.Join(ids);
            return true;
        }

        private static bool Set(Ini record, string key, string value)
        {
            if (record == null) return false;
            record[key] = value;
            return true;
        }

        private static bool Merge(Ini record, Ini values)
        {
            if (record == null) return false;
            foreach (var kv in values) record[kv.Key] = kv.Value;
            return true;
        }

        /// <summary>What a call stores: its arguments, but the session and call names.</summary>
        private static Ini Record(Ini args)
        {
            var r = new Ini { AcceptEmpty = true };
            foreach (var kv in args) if (!Transient.Contains(kv.Key.ToLowerInvariant())) r[kv.Key] = kv.Value;
            return r;
        }

        /// <summary>A new design, selection or form gets an ACL object of its own.</summary>
        private Ini Guarded(Ini record, string type)
        {
            record["_aclid"] = AclObject(type + " " + record["name"], type);
            record["_acltype"] = type;
            return record;
        }

        private string AclObject(string name, string type) => db.Add("aclobject", new Ini { { "name", name }, { "type", type }, { "access", "" } })["id"];

        private Ini ObjectInformation(string oid)
        {
            var o = db.Get("aclobject", oid);
            if (o == null) return new Ini();
            var info = new Ini(o.AsString);
            var perms = db.Where("permission", "type", o["type"]).ToList();
            info.SetList("permissions", perms.Select(p => new Ini { { "id", p["id"] }, { "name", p["name"] } }.AsString).ToArray());
            foreach (var kind in new[] { "users", "groups" })
                info.SetList(kind, perms.SelectMany(p => Store.Ids(o["permission_" + kind + "_" + p["id"]])).Distinct().Select(id => new Ini { { "id", id } }.AsString).ToArray());
            return info;
        }

        private IEnumerable<Ini> Tables(Ini a) => db.All("table").Where(t => a.AsInt("portal") == -1 || t["portal"] == "" || t["portal"] == a["portal"] || t["portal"] == "-1");

        /// <summary>
        /// A licence's company is the one its options name for the account, its e-mail that of
        /// its account; a contract given a final date counts as cancelled from now on.
        /// </summary>
        private Ini Company(Ini row)
        {
            var account = new WindowsIni(row["options"]).GetSection("account");
            if (account != null && account["company"] != "") row["company"] = account["company"];
            if (row["_table"] == "pdfmailer_licenses" && db.Where("user", "aid", row["account"]).FirstOrDefault() is Ini user) row["email"] = user["email"];
            if (row.AsInt("finalcancelled") > 0 && row["cancelled"] == "0") row["cancelled"] = TimeStamp.ToUnixTimestamp(DateTime.Now).ToString();
            return row;
        }

        private IEnumerable<Ini> Licenses() => db.Where("row", "_table", "pdfmailer_licenses");

        /// <summary>Changes a licence's contract and answers the record ("" id when unknown).</summary>
        private Ini Contract(string id, Action<Ini> change)
        {
            var l = Licenses().FirstOrDefault(x => x["id"] == id);
            if (l == null) return new Ini { AcceptEmpty = true, ["id"] = "" };
            change(l);
            return Row(l);
        }

        /// <summary>
        /// Stores a server's root and API passwords encrypted for the session account's certificate,
        /// as "user&lt;account&gt;pwd" and "user&lt;account&gt;apipwd" in its config.
        /// </summary>
        private void Passwords(Ini server, Ini args, string sid)
        {
            var user = db.Get("user", db.Get("session", sid)?["user"]);
            var config = server.AsIni("config");
            config.Remove("pwd");
            using (var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(Convert.FromBase64String(user.AsIni("meta")["pubkey"])))
            using (var rsa = (System.Security.Cryptography.RSACryptoServiceProvider)cert.PublicKey.Key)
                foreach (var kind in new[] { "pwd", "apipwd" })
                    if (args[kind] != "") config["user" + user["aid"] + kind] = Convert.ToBase64String(rsa.Encrypt(System.Text.Encoding.UTF8.GetBytes(args[kind]), true));
            server.SetIni("config", config);
        }

        /// <summary>Licence server calls need the licence token of the environment.</summary>
        private bool Brief(Ini a)
        {
            if (a["token"] == "" || a["token"] != db.One("environment")["pdfmailerlicensetoken"]) throw new UnauthorizedAccessException("invalid token");
            return true;
        }

        /// <summary>Fax calls need the hylatoken of the environment.</summary>
        private bool Fax(Ini a)
        {
            if (a["token"] == "" || a["token"] != db.One("environment")["hylatoken"]) throw new UnauthorizedAccessException("invalid token");
            return true;
        }

        private Ini Design(string id) => db.Get("design", id) ?? new Ini();
        private Ini Form(Ini a) => db.Get("form", a["form"]) ?? new Ini();

        /// <summary>The rows of a design's table that hold every value of "add".</summary>
        private IEnumerable<Ini> Rows(Ini design, Ini add) => db.Where("row", "_table", design["table"]).Where(r => add.All(kv => r[kv.Key] == kv.Value));

        private static Ini Row(Ini r)
        {
            var row = new Ini(r.AsString);
            row.Remove("_table");
            return row;
        }

        private object LoadData(Ini a)
        {
            var design = db.Get("design", a["tsid"]);
            var selection = db.Get("selection", a["rsid"]);
            if (design == null || selection == null) return new Ini();
            var rows = Rows(design, a.AsIni("add")).ToList();
            var columns = Store.Ids(a["querycolumn"] != "" ? a["querycolumn"] : selection["querycolumn"]);
            if (a["query"] != "")
                rows = rows.Where(r => (columns.Length > 0 ? columns : r.Keys).Any(c => r[c].IndexOf(a["query"], StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            string order = a["order"] != "" ? a["order"] : selection["order"] != "" ? selection["order"] : "id";
            bool descending = a.ContainsKey("orderdirection") ? a["orderdirection"] == "1" : selection["orderdirection"] == "Descending";
            Func<Ini, object> key = r => double.TryParse(r[order], out double d) ? (object)d.ToString("000000000000000.####") : r[order];
            rows = (descending ? rows.OrderByDescending(key) : rows.OrderBy(key)).ToList();
            // Page -1 asks for all rows at once.
            int limit = a.AsInt("page") < 0 ? Math.Max(rows.Count, 1) : a.AsInt("pagelimit") > 0 ? a.AsInt("pagelimit") : selection.AsInt("pagelimit") > 0 ? selection.AsInt("pagelimit") : Math.Max(rows.Count, 1);
            int pages = (rows.Count + limit - 1) / limit;
            int page = Math.Max(0, Math.Min(a.AsInt("page"), Math.Max(pages - 1, 0)));
            var reply = new Ini();
            foreach (var k in new[] { "name", "table", "settings", "addform", "editform", "viewform", "selectable", "multiselect", "searchable", "sortable", "pagination" }) reply[k] = design[k];
            reply["deleteoption"] = reply["deleteable"] = design["deleteoption"];
            reply.SetInt("page", page);
            reply.SetInt("totalpages", pages);
            reply.SetInt("hits", rows.Count);
            reply["index"] = "id";
            reply["querycolumn"] = string.Join(",", columns);
            var table = db.Get("table", design["table"]) ?? new Ini();
            var list = new Ini();
            foreach (var r in rows.Skip(page * limit).Take(limit))
            {
                var row = Row(r);
                row["_recordacl"] = table["recordacl"] == "1" ? "1" : "0";
                if (r.ContainsKey("_aclid")) row["_acltype"] = design["table"];
                list[r["id"]] = row.AsString;
            }
            reply.SetIni("rows", list);
            return reply;
        }

        /// <summary>
        /// A zip of a folder named in the data file, relative to that file, with the update.exe
        /// built beside this stand-in unless the folder brings its own.
        /// </summary>
        private byte[] Zip(string folder)
        {
            var dir = System.IO.Path.Combine(db.Folder, folder);
            var files = System.IO.Directory.GetFiles(dir).ToList();
            if (!files.Any(f => System.IO.Path.GetFileName(f) == "update.exe")) files.Add(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update.exe"));
            var ms = new System.IO.MemoryStream();
            using (var zip = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
                foreach (var f in files)
                    using (var e = zip.CreateEntry(System.IO.Path.GetFileName(f)).Open())
                        e.Write(System.IO.File.ReadAllBytes(f), 0, (int)new System.IO.FileInfo(f).Length);
            return ms.ToArray();
        }

        /// <summary>A module's settings form with the values stored for the scope (portal "-1": global).</summary>
        private static string SettingsForm(Ini module, string portal)
        {
            if (module == null) return "";
            var stored = module.AsIni("settings" + portal);
            return System.Text.RegularExpressions.Regex.Replace(module["settingsform"], "name=\"([^\"]*)\" value=\"[^\"]*\"", m => stored.ContainsKey(m.Groups[1].Value)
                ? "name=\"" + m.Groups[1].Value + "\" value=\"" + System.Net.WebUtility.HtmlEncode(stored[m.Groups[1].Value]) + "\"" : m.Value);
        }

        private object InstallModule(Ini a)
        {
            byte[] file = Convert.FromBase64String(a["module"]);
            string name = a.AsBool("isZip") ? null : System.IO.Path.GetFileNameWithoutExtension(a["modulefilename"]);
            if (a.AsBool("isZip"))
                using (var zip = new System.IO.Compression.ZipArchive(new System.IO.MemoryStream(file)))
                    name = zip.Entries.Select(e => e.FullName.Split('/')[0]).FirstOrDefault(n => n.Length > 0);
            if (string.IsNullOrEmpty(name) || db.Get("module", name) != null) return "";
            db.All("module").Add(new Ini { { "id", name }, { "name", name }, { "description", "" }, { "version", "1" }, { "enabled", "0" } });
            return name;
        }
    }
}
