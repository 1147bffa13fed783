/*
 * Edits one license record in a modal form: either a main license for an account, or a sub-license
 * under a main license passed to the constructor. The constructor fills the choice lists and then
 * assigns License. Its setter copies the record and pushes its fields and options text into the
 * controls. SetButtons then recomputes enabled states, visible tabs and the Errors list after most
 * control events, and a flag guards it against re-entry. NewLicenseOptions turns the controls back
 * into an options text, which SaveLicense sends to the form service inside an add or update
 * request. For existing main licenses the sub-license, user and usage lists are loaded from the
 * table service, and the static TableDesign from the sub-license load is reused when a nested
 * dialog of this same class saves a sub-license.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using cydavia.OpenPortal;
using cydavia.WebserviceCaller;

namespace cydavia.PdfmailerLicensing
{
	/// <summary>
	/// Der Dialog für PDFMAILER Lizenzen
	/// </summary>
	/// <remarks>
	/// In diesem Dialog wird die PDFMAILER Lizenz für einen Account
	/// angeleget oder bearbeitet. Das Bearbeiten unterstützt sowohl die Daten der Lizenz selbst, also
	/// Account, Portal, Server ... und kann zusätzlich die Subbenutzer-Lizenzen verwalten.
	/// </remarks>
	public partial class PdfmailerLicenseDialog : Form
	{

		#region Private Member

		/// <summary>
		/// Tabellendesign der Sub-Lizenzen
		/// </summary>
		private static Ini TableDesign;

		/// <summary>
		/// Containerklasse für alle Plugin-Funktionen
		/// </summary>
		public PdfmailerLicensing Plugin { get; private set; }

		/// <summary>
		/// Daten der Lizenz beim Aufruf des Dialogs
		/// </summary>
		Ini _License = null;


		/// <summary>
		/// Flag ob nach der Datenvalidierung speicherbar ist
		/// </summary>
		private bool CanSave = false;

		/// <summary>
		/// Liste der Validierungsfehler
		/// </summary>
		private readonly List<string> Errors = new List<string>();

		/// <summary>
		/// Flag, das der Dialog abgebrochen wurde
		/// </summary>
		public bool Cancelled { get; set; }

		/// <summary>
		/// Flag, daß die Sub-Lizenzen geändert wurden.
		/// </summary>
		public bool SubLicensesEdited { get; set; }

		/// <summary>
		/// Flag, ob nur Privatkundenlizenzen angelegt werden können.
		/// </summary>
		public bool OnlyPrivate => iPrivate.Checked;

		
		/// <summary>
		/// Die Lizenzdaten, die bearbeitet werden sollen.
		/// </summary>
		public Ini License
		{
			// Hands out the dialog's own copy made by the setter; the choose handlers write
			// account, portal and server ids into it, and SaveLicense reads them back from it.
			get => _License;
			// Assigning a license rebuilds every dependent control from it, which is why the
			// contract handlers reassign License to itself after changing its text. The setter
			// reads Plugin, MainLicense, the product items and the partner items, so the
			// constructor has to set those before the first assignment.
			set
			{
				try
				{
					// The record is rebuilt from the value's text form into a fresh Ini, so writes
					// through License land in this copy and not in the object the caller passed. A
					// null value, as BAdd passes for a new sub-license, leaves the copy without an
					// id, and the branch below then treats it as new.
					_License = new Ini();
					if (value != null) _License.AsString = value.AsString;

					if (IsNewLicense)
					{
						// Neue Lizenz anlegen
						iEnabled.Checked = true;
						// For a sub-license the customer fields come from the main license; for a
						// main license they come from the record itself.
						Ini mainLicense = IsSubLicense ? MainLicense : License;

						if (IsSubLicense)
						{
							// neue Sub-Lizenz anlegen --> alle Kunden-Einstellungen übernehmen bzw. vorbelegen
							EmailInfo.Hide();

							// Account, portal, server and partner are copied from the main license
							// so that the name lookups and the hasAccount, hasServer and hasPortal
							// checks in SetButtons see the customer's values. SaveLicense still
							// sends zeros for these fields when it adds a sub-license.
							License["account"] = mainLicense["account"];
							License["portal"] = mainLicense["portal"];
							License["server"] = mainLicense["server"];
							License["partner"] = mainLicense["partner"];
							LoadAccountEmail();

							// Index 0 is the no-product entry. IProduct_SelectedIndexChanged
							// returns at once for sub-licenses, so no product presets apply, and
							// the NewLicenseOptions getter drops the product key for sub-licenses
							// anyway.
							iProduct.SelectedIndex = 0;
							iProduct.Enabled = false;
							iMajorUpdates.Enabled = false;
							iUpdateNotification.Enabled = false;
							iVersion.Enabled = false;

							iPortal.Text = mainLicense["portal"];
							// An AsInt result of 0 or less means no portal is assigned, so the
							// name lookup is skipped. When both portal and server are set, the
							// server lookup below runs second and its company name wins.
							if (mainLicense.AsInt("portal") > 0) LoadPortalCompany();

							iServer.Text = mainLicense["server"];
							if (mainLicense.AsInt("server") > 0) LoadServerCompany();

							iCompany.ReadOnly = true;
							// The company falls back to the account section stored in the main
							// license's options only when neither lookup produced a name.
							if (iCompany.Text == "")
							{
								WindowsIni mainOptions = new WindowsIni(mainLicense["options"]);
								// A missing account section becomes an empty Ini, so the key check
								// below is enough.
								Ini mainMainAccount = mainOptions.GetSection("account") ?? new Ini();
								if (mainMainAccount != null && mainMainAccount.ContainsKey("company")) iCompany.Text = mainMainAccount["company"];
							}

							List<string> partners = new List<string>(PdfmailerLicensing.Partner().Keys);
							// The partner box holds the no-partner entry at index 0, followed by
							// the partner names in key order, so a key's list position plus one is
							// its box index. For example, the second key (position 1) selects
							// index 2; an empty partner selects index 0.
							iPartner.SelectedIndex = mainLicense["partner"] == "" ? 0 : partners.IndexOf(mainLicense["partner"]) + 1;
							iPartner.Enabled = false;

							// neue Sub-Lizenz
							iHaveType.Checked = false;
							// Unlike a main license, a new sub-license may leave the type unset.
							// Sign and archive counts are offered here, and SetButtons later
							// narrows them to certain main products.
							iHaveType.Enabled = true;

							iHaveSign.Enabled = true;
							iHaveArchiveUserCount.Enabled = true;
						}
						else
						{
							// neue Lizenz
							EmailInfo.Show();
							// A new main license starts on the no-product entry, which SetButtons
							// reports as a missing product until the user picks one.
							iProduct.SelectedIndex = 0;
							iProduct.Enabled = true;

							iPartner.SelectedIndex = 0;
							iPartner.Enabled = true;

							iHaveType.Checked = true; // Typ kann nicht deaktiviert werden
							iHaveType.Enabled = false;

							// Sign and archive counts are set only on sub-licenses, so a new main
							// license keeps these switches off.
							iHaveSign.Enabled = false;
							iHaveArchiveUserCount.Enabled = false;

							// Non-partners see the contract tab. For a license that is not saved
							// yet, it shows today as the start date and keeps cancellation and
							// refresh off.
							if (!Plugin.IsPartner)
							{
								lContractStart.Text = DateTime.Today.ToShortDateString();
								gContractCancellation.Enabled = false;
								bRefreshContract.Enabled = false;
							}
						}

						// Index 0 of the type box is Free, and index 0 of the locale box is the
						// automatic entry the constructor adds first.
						iType.SelectedIndex = 0;
						iLocale.SelectedIndex = 0;
					}
					else
					{
						// Editing an existing record hides the info icon, because ValidateEmail
						// only acts on new main licenses.
						EmailInfo.Hide();
						Ini mainLicense = IsSubLicense ? MainLicense : License;

						if (IsSubLicense)
						{
							License["account"] = mainLicense["account"];
							License["portal"] = mainLicense["portal"];
							License["server"] = mainLicense["server"];
							License["partner"] = mainLicense["partner"];
						}
						// Turns the account id of the main license, or of this record, into the
						// email shown in the account box; it uses the plugin's account cache when
						// the cache holds the id.
						LoadAccountEmail();
						// The stored value is a product ID, not a list position, and the loop
						// converts it. For example, ID 3 sits at index 5 of the full list (no
						// product, then IDs 1, 9, 10, 2, 3). The constructor filters the list only
						// for new licenses, so existing records see the full list.
						int product = mainLicense.AsInt("product");

						foreach (PdfmailerProduct p in iProduct.Items)
							if (p.ID == product)
							{
								product = iProduct.Items.IndexOf(p);
								break;
							}

						// Selecting the product fires IProduct_SelectedIndexChanged, which applies
						// that product's presets for a main license. The stored options assigned
						// further down then overwrite those presets, so this order has to stay.
						iProduct.SelectedIndex = product;
						iProduct.Enabled = false;

						iPortal.Text = mainLicense["portal"];
						if (mainLicense.AsInt("portal") > 0) LoadPortalCompany();

						iServer.Text = mainLicense["server"];
						if (mainLicense.AsInt("server") > 0) LoadServerCompany();

						iEnabled.Checked = License.AsBool("enabled");

						// The assignment inside the condition sets the checkbox and decides the
						// branch in one step. An expires value of 0 means no expiry; a positive
						// value is a timestamp that is loaded into the picker.
						if (iDoesExpire.Checked = License.AsInt("expires") > 0)
							iExpires.Value = TimeStamp.ToDateTime(License.AsInt("expires"));

						// Pushes the stored options into the option controls and writes their
						// normalised text back into License["options"].
						NewLicenseOptions = License["options"];

						// The company name of an existing record cannot be edited here. It comes
						// only from the portal or server lookup or from the stored account
						// section.
						iCompany.ReadOnly = true;
						WindowsIni options = LicenseOptions;
						if (iCompany.Text == "")
						{
							Ini mainAccount = options.GetSection("account") ?? new Ini();
							if (mainAccount != null && mainAccount.ContainsKey("company")) iCompany.Text = mainAccount["company"];
						}

						List<string> partners = new List<string>(PdfmailerLicensing.Partner().Keys);
						iPartner.SelectedIndex = mainLicense["partner"] == "" ? 0 : partners.IndexOf(mainLicense["partner"]) + 1;
						// Only a main license may change its partner.
						iPartner.Enabled = !IsSubLicense;


						// Lizenz-Optionen Tabs anpassen
						Ini license = options.AsIni("license");

						// The type and sign switches are locked for existing records; the branches
						// below set their checked state from the stored options.
						iHaveType.Enabled = false;

						iHaveSign.Enabled = false;

						// A stored sign key turns on both the module and its user count. The
						// additive flag is read only for sub-licenses, since the NewLicenseOptions
						// getter strips it from main licenses.
						if (license.ContainsKey("sign"))
						{
							iHaveSign.Checked = true;

							iHaveSignCount.Checked = true;
							iSignCount.Value = license.AsInt("signCount");

							iAddSignCount.Checked = IsSubLicense && license.AsBool("addSignCount");
						}

						// The archive user count follows the same pattern as the sign count above.
						if (license.ContainsKey("archiveCount"))
						{
							iHaveArchiveUserCount.Checked = true;
							iArchiveUserCount.Value = license.AsInt("archiveCount");

							iAddArchiveUserCount.Checked = IsSubLicense && license.AsBool("addArchiveCount");
						}

						if (IsSubLicense)
						{
							// Sub-Lizenz
							iMajorUpdates.Enabled = false;
							iUpdateNotification.Enabled = false;
							iVersion.Enabled = false;

							// When a sub-license has no type key, the switch stays off and the box
							// shows Free, but no type is stored.
							iHaveType.Checked = license.ContainsKey("type");
							if (license.ContainsKey("type"))
							{
								iType.Enabled = true;
								// Type strings other than standard and professional, including
								// free, map to index 0.
								switch (license["type"])
								{
									case "standard": iType.SelectedIndex = 1; break;
									case "professional": iType.SelectedIndex = 2; break;
									default: iType.SelectedIndex = 0; break;
								}
							}
							else
							{
								iType.Enabled = false;
								iType.SelectedIndex = 0;
							}
						}
						else
						{
							// Ganze Lizenz
							iHaveType.Checked = true; // Typ kann nicht deaktiviert werden
							iHaveType.Enabled = false; // Und der Wert kann auch nicht geändert werden
							iType.Enabled = false;
							// A main license always shows a type. A missing key gives null, which
							// falls to the default case and selects Free.
							switch (license.ContainsKey("type") ? license["type"] : null)
							{
								case "standard": iType.SelectedIndex = 1; break;
								case "professional": iType.SelectedIndex = 2; break;
								default: iType.SelectedIndex = 0; break;
							}

							iMajorUpdates.Enabled = true;
							iMajorUpdates.Checked = license.AsBool("majorUpdates");
							iUpdateNotification.Checked = license.AsBool("updateNotification");
							// This value comes from the license row, and it overrides the version
							// the NewLicenseOptions setter took from the options earlier. The
							// control rejects values outside its range: the designer sets minimum
							// 7, and the constructor takes the maximum from the environment.
							iVersion.Value = (decimal)mainLicense.AsInt("version");

							// Builds the setup download address from the environment's web root
							// and this license's token. The Download tab shows it, and the copy
							// and open links use it.
							iLink.Text = WebserviceRequest.Environment["webroot"] + "service/pdfmailerlicense.php?_call=DownloadSetup&token=" + License["token"] + "&page=1";

							if (!Plugin.IsPartner)
							{
								iContractId.Text = mainLicense["contract"];
								// A contractstart of "0" means no start is recorded and is shown
								// as today; any other value is read as a timestamp.
								lContractStart.Text = (mainLicense["contractstart"] == "0" ? DateTime.Today : TimeStamp.ToDateTime(mainLicense["contractstart"])).ToShortDateString();
								// A value of "0" for the cancelled or final-cancelled date is
								// shown as a dash.
								lCancelled.Text = mainLicense["cancelled"] == "0" ? "-" : TimeStamp.ToDateTime(mainLicense.AsInt("cancelled")).ToShortDateString();
								lFinalCancelled.Text = mainLicense["finalcancelled"] == "0" ? "-" : TimeStamp.ToDateTime(mainLicense.AsInt("finalcancelled")).ToShortDateString();
								// While the contract is not cancelled, the cancellation picker
								// starts at the cancelable date if the record has one.
								if (mainLicense["cancelled"] == "0" && mainLicense.ContainsKey("cancelable"))
									iCancelContractDate.Value = TimeStamp.ToDateTime(mainLicense.AsInt("cancelable"));
								// Cancellation and refresh need a stored contract id that still
								// equals the text box, so an unsaved edit of the contract index
								// disables them. SetButtons applies the same rule on later
								// changes.
								gContractCancellation.Enabled = !IsNewLicense && mainLicense["contract"] != "" && iContractId.Text == mainLicense["contract"];
								bRefreshContract.Enabled = mainLicense["contract"] != "" && iContractId.Text == mainLicense["contract"];
							}
						}
					}

					// Partners are bound to partner index 1, the first partner name, and cannot
					// choose account, portal, server or the sign module, whatever the branches
					// above set.
					if (Plugin.IsPartner)
					{
						iPartner.SelectedIndex = 1;
						iPartner.Enabled = false;
						bChooseAccount.Enabled = false;
						bChoosePortal.Enabled = false;
						bChooseServer.Enabled = false;
						iHaveSign.Enabled = false;
					}

					// Existing main licenses load their sub-license, user and usage lists, and the
					// rebuild steps end in SetButtons. A sub-license has none of these lists and
					// calls SetButtons directly. A new main license gets its first SetButtons from
					// the product change event or from the form's Load handler.
					if (!IsSubLicense)
					{
						if (!IsNewLicense)
						{
							ReloadSubLicenses();
							ReloadUser();
							ReloadUsage();
						}
					}
					else SetButtons();
				}
				catch (Exception)
				{
					Debugger.Break();
					// The exception is rethrown unchanged. A failure therefore still reaches the
					// code that assigned License, such as the try block around a nested dialog in
					// BAdd_Click or BEdit_Click, or the catch in the contract handlers.
					throw;
				}
			}
		}

		/// <summary>
		/// Portal-Daten
		/// </summary>
		public Ini PortalData { get; private set; }

		/// <summary>
		/// Die Hauptlizenz (wenn es sich um eine Sub-Lizenz handelt)
		/// </summary>
		public Ini MainLicense { get; set; }

		/// <summary>
		/// Das Produkt der Hauptlizenz
		/// </summary>
		public PdfmailerProducts MainProduct { get; set; }


		/// <summary>
		/// Prüft ob das gewählte Produkt ein reines Produkt ist.
		/// </summary>
		public bool IsPureProduct
		{
			get
			{
				// With nothing selected the product counts as pure, which keeps the demo archive
				// option off in SetButtons.
				if (iProduct.SelectedItem == null) return true;
				// SetButtons uses this list to decide whether a demo archive may be requested for
				// a new record. The cast holds because the constructor fills iProduct only with
				// product objects.
				switch (((PdfmailerProduct)iProduct.SelectedItem).ID)
				{
					case 0:  // (kein Produkt)
					case 4:  // Pure One
					case 5:  // Pure Professional
					case 6:  // Pure Teams
					case 7:  // Pure Professional (ohne Abo)
					case 8:  // Pure Teams (ohne Abo)
					case 11: // Pure Standard
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Liste der aktuellen Sub-Lizenzen (falls es sich um eine Upper-Lizenz handelt)
		/// </summary>
		public List<Ini> SubLicenses { get; private set; }

		/// <summary>
		/// Liste der aktuellen Nutzer-Lizenzen (falls es sich um eine Upper-Lizenz handelt)
		/// </summary>
		public List<Ini> User { get; private set; }

		/// <summary>
		/// Nutzungs-Informationen (falls es sich um eine Upper-Lizenz handelt)
		/// </summary>
		public List<Ini> Usage { get; private set; }

		/// <summary>
		/// Liste der ausgewählten IDs (Sub-Lizenzen)
		/// </summary>
		private string[] SelectedIds
		{
			get
			{
				List<string> ids = new List<string>();
				// Each row's Tag holds the row's Ini from SubLicenses, set in RebuildSubLicenses,
				// so its id is the record id that BDelete_Click sends for deletion.
				foreach (ListViewItem entry in SubList.SelectedItems) ids.Add(((Ini)entry.Tag)["id"]);
				return ids.ToArray();
			}
		}

		/// <summary>
		/// Flag, ob es sich um eine neue Lizenz handelt.
		/// </summary>
		public bool IsNewLicense => License["id"] == "";

		/// <summary>
		/// Flag, ob es sich um eine Sub-Lizenz handelt
		/// </summary>
		public bool IsSubLicense => MainLicense != null;

		/// <summary>
		/// Zugriff auf die Lizenzoptionen
		/// </summary>
		public WindowsIni LicenseOptions => new WindowsIni(License["options"]);
		
		/// <summary>
		/// Lizenzoptionen aus den Eingaben erzeugen bzw. in die Eingaben übernehmen
		/// </summary>
		private string NewLicenseOptions
		{
			get
			{
				// Starts from the stored options, so keys this dialog does not edit survive.
				// LicenseOptions parses a fresh copy on each access, so the edits below take
				// effect only through the returned text.
				WindowsIni options = LicenseOptions;
				Ini mainAccount = options.GetSection("account") ?? new Ini();
				// A sub-license takes its company from the main license, so any company in its own
				// account section is removed; a main license stores the text box value.
				if (IsSubLicense)
				{
					// Account-Daten der Hauptlizenz nicht in den Optionen speichern
					if (mainAccount.ContainsKey("company")) mainAccount.Remove("company");
				}
				else
				{
					mainAccount["company"] = iCompany.Text;
				}
				// A missing license section becomes an empty one, so the writes below always have
				// a target.
				Ini license = options.GetSection("license") ?? new Ini();
				if (IsSubLicense)
				{
					license.Remove("product"); // Info bei der Hauptlizenz speichern
					// Each sub-license setting is written only while its switch is on and removed
					// otherwise, so an unchecked switch leaves that value out of the sub-license.
					// For example, Users checked with 3 and Additive checked stores licenseeCount
					// 3 and addLicenseeCount true, and the sub-license list shows +3.
					if (iHaveCount.Checked) license["licenseeCount"] = iCount.Value.ToString(); else if (license.ContainsKey("licenseeCount")) license.Remove("licenseeCount");
					if (iHaveServer.Checked) license["serverCount"] = iServerOption.Value.ToString(); else if (license.ContainsKey("serverCount")) license.Remove("serverCount");
					if (iHaveSMTP.Checked) license["smtp"] = iSMTP.Checked ? "1" : "0"; else if (license.ContainsKey("smtp")) license.Remove("smtp");
					// The sign box lists START then FLAT, so the stored value is the index plus
					// one: START is 1 and FLAT is 2. This matches the decoding in the setter and
					// in RebuildSubLicenses.
					if (iHaveSign.Checked) license["sign"] = (iSign.SelectedIndex + 1).ToString(); else if (license.ContainsKey("sign")) license.Remove("sign");
					if (iHaveSignCount.Checked) license["signCount"] = iSignCount.Value.ToString(); else if (license.ContainsKey("signCount")) license.Remove("signCount");
					if (iHaveArchiveUserCount.Checked) license["archiveCount"] = iArchiveUserCount.Value.ToString(); else if (license.ContainsKey("archiveCount")) license.Remove("archiveCount");
					// Additive flags are written as true or removed; they are not stored as false.
					if (iAddCount.Checked) license.SetBool("addLicenseeCount", true);
					else if (license.ContainsKey("addLicenseeCount")) license.Remove("addLicenseeCount");
					if (iAddServer.Checked) license.SetBool("addServerCount", true);
					else if (license.ContainsKey("addServerCount")) license.Remove("addServerCount");
					if (iAddSignCount.Checked) license.SetBool("addSignCount", true);
					else if (license.ContainsKey("addSignCount")) license.Remove("addSignCount");
					if (iAddArchiveUserCount.Checked) license.SetBool("addArchiveCount", true);
					else if (license.ContainsKey("addArchiveCount")) license.Remove("addArchiveCount");
					// Type index 0, 1 or 2 becomes free, standard or professional; with the switch
					// off the key is removed.
					if (iHaveType.Checked)
						switch (iType.SelectedIndex)
						{
							case 0: license["type"] = "free"; break;
							case 1: license["type"] = "standard"; break;
							case 2: license["type"] = "professional"; break;
						}
					else if (license.ContainsKey("type")) license.Remove("type");
				}
				else
				{
					// A main license writes every value unconditionally, starting with the ID of
					// the selected product, so a product item must be selected when this runs.
					license["product"] = ((PdfmailerProduct)iProduct.SelectedItem).ID.ToString();
					license["majorUpdates"] = iMajorUpdates.Checked ? "1" : "0";
					license["updateNotification"] = iUpdateNotification.Checked ? "1" : "0";
					license["version"] = iVersion.Value.ToString();
					license["licenseeCount"] = iCount.Value.ToString();
					license["serverCount"] = iServerOption.Value.ToString();
					license["smtp"] = iSMTP.Checked ? "1" : "0";
					// Keys used only by sub-licenses are stripped from a main license.
					if (license.ContainsKey("sign")) license.Remove("sign");
					if (license.ContainsKey("signCount")) license.Remove("signCount");
					if (license.ContainsKey("addLicenseeCount")) license.Remove("addLicenseeCount");
					if (license.ContainsKey("addServerCount")) license.Remove("addServerCount");
					if (license.ContainsKey("addSignCount")) license.Remove("addSignCount");
					if (license.ContainsKey("addArchiveCount")) license.Remove("addArchiveCount");
					switch (iType.SelectedIndex)
					{
						case 0: license["type"] = "free"; break;
						case 1: license["type"] = "standard"; break;
						case 2: license["type"] = "professional"; break;
					}
				}
				// The demo archive flag sits at the top level of the options, outside the license
				// section, and is removed rather than stored as false.
				if (iDemoArchive.Checked) options.SetBool("demoarchive", true); else if (options.ContainsKey("demoarchive")) options.Remove("demoarchive");
				// Expiry is kept in the record's expires field, so any copy inside the options is
				// dropped.
				if (license.ContainsKey("expires")) license.Remove("expires");
				options.SetIni("account", mainAccount);
				options.SetIni("license", license);
				return options.AsString;
			}
			set
			{
				// Reads an options text into the controls. It runs when a record is loaded and
				// when the options editor returns.
				WindowsIni options = new WindowsIni(value);
				Ini license = options.GetSection("license") ?? new Ini();
				if (IsSubLicense)
				{
					iHaveCount.Checked = license.ContainsKey("licenseeCount");
					// decimal.Parse throws unless the stored value is a number. Assigning a value
					// outside the control's range throws too, for example a user count above 65535
					// or a server count above 255.
					if (iHaveCount.Checked) iCount.Value = decimal.Parse(license["licenseeCount"]);
					// The setter only ever checks the additive boxes; it does not clear them.
					if (license.ContainsKey("addLicenseeCount") && license.AsBool("addLicenseeCount")) iAddCount.Checked = true;
					iHaveServer.Checked = license.ContainsKey("serverCount");
					if (iHaveServer.Checked) iServerOption.Value = decimal.Parse(license["serverCount"]);
					if (license.ContainsKey("addServerCount") && license.AsBool("addServerCount")) iAddServer.Checked = true;
					iHaveSMTP.Checked = license.ContainsKey("smtp");
					if (iHaveSMTP.Checked) iSMTP.Checked = license.AsBool("smtp");
					iHaveSign.Checked = license.ContainsKey("sign");
					// A stored sign of 1 selects index 0 (START), and 2 selects index 1 (FLAT).
					if (iHaveSign.Checked) iSign.SelectedIndex = (license.AsInt("sign")) - 1;
					iHaveSignCount.Checked = license.ContainsKey("signCount");
					if (iHaveSignCount.Checked) iSignCount.Value = decimal.Parse(license["signCount"]);
					iHaveArchiveUserCount.Checked = license.ContainsKey("archiveCount");
					if (iHaveArchiveUserCount.Checked) iArchiveUserCount.Value = decimal.Parse(license["archiveCount"]);
					if (license.ContainsKey("addSignCount") && license.AsBool("addSignCount")) iAddSignCount.Checked = true;
					if (license.ContainsKey("addArchiveCount") && license.AsBool("addArchiveCount")) iAddArchiveUserCount.Checked = true;
					// A sub-license without a type key unchecks the switch and leaves the type box
					// as it was.
					iHaveType.Checked = license.ContainsKey("type");
					if (iHaveType.Checked)
						switch (license["type"])
						{
							case "standard": iType.SelectedIndex = 1; break;
							case "professional": iType.SelectedIndex = 2; break;
							default: iType.SelectedIndex = 0; break;
						}
				}
				else
				{
					// For a main license, licenseeCount and serverCount are parsed without a key
					// check, so they must be present and numeric.
					iMajorUpdates.Checked = license.AsBool("majorUpdates");
					iUpdateNotification.Checked = license.AsBool("updateNotification");
					iVersion.Value = (decimal)license.AsInt("version");
					iCount.Value = decimal.Parse(license["licenseeCount"]);
					iServerOption.Value = decimal.Parse(license["serverCount"]);
					iSMTP.Checked = license.AsBool("smtp");
					Ini account = options.GetSection("account");
					// The company text is replaced only when the options contain an account
					// section.
					if (account != null) iCompany.Text = account["company"];
					switch (license.ContainsKey("type") ? license["type"] : null)
					{
						case "standard": iType.SelectedIndex = 1; break;
						case "professional": iType.SelectedIndex = 2; break;
						default: iType.SelectedIndex = 0; break;
					}
				}
				// The demo archive flag is read from the top level, where the getter writes it.
				iDemoArchive.Checked = options.ContainsKey("demoarchive") && options.AsBool("demoarchive");

				// The normalised options go back into License, and SetButtons recomputes the
				// states from the new values.
				License["options"] = options.AsString;
				SetButtons();
			}
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Der Konstruktor
		/// </summary>
		/// <param name="plugin">Containerklasse für alle Plugin-Funktionen</param>
		/// <param name="license">Zu bearbeitende Lizenz</param>
		/// <param name="mainLicense">Hauptlizenz (wenn es sich um eine Subbenutzer-Lizenz handelt)</param>
		/// <param name="mainProduct">Produkt der Hauptlizenz</param>
		public PdfmailerLicenseDialog(PdfmailerLicensing plugin, Ini license, Ini mainLicense = null, PdfmailerProducts mainProduct = PdfmailerProducts.None) {
			// Plugin and MainLicense have to be set before the License assignment below, because
			// the setter and IsSubLicense read them.
			Plugin = plugin;
			MainLicense = mainLicense;
			MainProduct = mainProduct;
			// The dialog counts as cancelled until BSave_Click succeeds; callers such as
			// BAdd_Click check this after ShowDialog.
			Cancelled = true;
			SubLicenses = new List<Ini>();
			User = new List<Ini>();
			Usage = new List<Ini>();
			// The three lists already exist when InitializeComponent wires the event handlers, so
			// any handler or setter that touches them finds them non-null.
			InitializeComponent();

            EmailInfoTip.SetToolTip(EmailInfo, "Emailadresse prüfen");

			// Products
			iProduct.Items.AddRange(new object[] { 
				new PdfmailerProduct(0, "(kein Produkt)"),
				new PdfmailerProduct(1, "Free"),
				new PdfmailerProduct(9, "Trial"),
				new PdfmailerProduct(10, "Standard"),
				new PdfmailerProduct(2, "Professional"),
				new PdfmailerProduct(3, "Teams"),
				new PdfmailerProduct(4, "Pure One"),
				new PdfmailerProduct(11, "Pure Standard"),
				new PdfmailerProduct(5, "Pure Professional"),
				new PdfmailerProduct(6, "Pure Teams"),
				new PdfmailerProduct(7, "Pure Professional (ohne Abo)"),
				new PdfmailerProduct(8, "Pure Teams (ohne Abo)") }
			  );

			// Version
			iVersion.Maximum = WebserviceRequest.Environment.AsInt("maxpdfmailerversion");
			// Maximum is set before Value because NumericUpDown rejects a value outside its
			// current range; the designer fixes the minimum.
			iVersion.Value = WebserviceRequest.Environment.AsInt("pdfmailerversion");

			// Typen
			iType.Items.AddRange(new object[] { "Free", "Standard", "Professional" });

			// Sprachen
			iLocale.Items.Add(new Locale(string.Empty, "Automatisch") );
			Ini locales = WebserviceRequest.Environment.AsIni("locales");
			// Index 0 of the locale box is the automatic entry with an empty code, followed by the
			// environment's locales; SaveLicense treats an index below 1 as automatic.
			foreach (string code in locales.Keys) iLocale.Items.Add( new Locale(code, locales[code]) );

			// Partner
			var partners = PdfmailerLicensing.Partner();
			// Partner names follow the no-partner entry in key order, the same order SaveLicense
			// uses to map the index back to a key.
			foreach (string id in partners.Keys) iPartner.Items.Add(partners[id]);

			// Sub-Lizenzen
			SubList.ListViewItemSorter = new ListViewSort(SubList, 0, SortOrder.Ascending, new Dictionary<int, ListViewSort.ColumnType>
			{
				{ 0, ListViewSort.ColumnType.Numeric },
				{ 1, ListViewSort.ColumnType.String },
				{ 2, ListViewSort.ColumnType.Numeric },
				{ 3, ListViewSort.ColumnType.Numeric },
				{ 4, ListViewSort.ColumnType.Numeric },
				{ 5, ListViewSort.ColumnType.String },
				{ 6, ListViewSort.ColumnType.String },
				{ 7, ListViewSort.ColumnType.Date }
			});

			// Signatur
			cSign.Tag = "sign";

			// Benutzer
			UserList.ListViewItemSorter = new ListViewSort(UserList, 0, SortOrder.Ascending, new Dictionary<int, ListViewSort.ColumnType>
			{
				{ 1, ListViewSort.ColumnType.Numeric},
				{ 2, ListViewSort.ColumnType.Date},
				{ 3, ListViewSort.ColumnType.Date},
				{ 4, ListViewSort.ColumnType.Date}
			});

			// Nutzung
			UsageList.ListViewItemSorter = new ListViewSort(UsageList, 0, SortOrder.Ascending, new Dictionary<int, ListViewSort.ColumnType>{{0, ListViewSort.ColumnType.Date}});

			// Startwerte, before the licence sets its own
			iSign.SelectedIndex = 0;

			// Lizenz
			License = license;
			// Only existing records can change the enabled switch; for new ones the setter has
			// already checked it.
			iEnabled.Enabled = !IsNewLicense;

			// Product filtering applies only to new licenses, so an existing record can still show
			// a product that is hidden for new ones.
			if (IsNewLicense)
			{
				// new license
				// get id of disabled products
				int[] disabled = WebserviceRequest.Environment.AsList("pdfmailerlicenseproductsdisabled").Select(value => int.Parse(value)).ToArray();
				// When the environment holds a partner product list, only the listed IDs that are
				// not disabled remain, and ID 0 stays in every case. For example, the list 1,2
				// with 2 disabled leaves the no-product entry and ID 1.
				if (WebserviceRequest.Environment.ContainsKey("pdfmailerlicensepartnerproducts") && WebserviceRequest.Environment["pdfmailerlicensepartnerproducts"] != "")
				{
					List<int> includedIds = new List<int>();
					// Matches are collected first and removed afterwards, because Items cannot
					// change while it is being enumerated.
					List<Object> remove = new List<object>();
					// get id of partner products
					foreach (string id in WebserviceRequest.Environment["pdfmailerlicensepartnerproducts"].Split(','))
						if (id != "") includedIds.Add(int.Parse(id));
					// remove all products not in partner products
					foreach (Object o in iProduct.Items)
					{
						PdfmailerProduct product = o as PdfmailerProduct;
						if (product != null && product.ID > 0 && (!includedIds.Contains(product.ID) || disabled.Contains(product.ID))) remove.Add(o);
					}
					foreach (Object o in remove) iProduct.Items.Remove(o);
				}
				else if (!WebserviceRequest.Environment.ContainsKey("pdfmailerlicensepartnerproducts") || WebserviceRequest.Environment["pdfmailerlicensepartnerproducts"] == "")
				{
					// remove pure one product from list
					int[] removeProducts = new int[] { 4 };

					// Without a partner list, product ID 4 and the disabled IDs are removed. The
					// query works on a copied array so that Items does not change while it is
					// read.
					Object[] current = new Object[iProduct.Items.Count];
					iProduct.Items.CopyTo(current, 0);

					PdfmailerProduct[] remove = current.Where(item => 
					{
						PdfmailerProduct product = item as PdfmailerProduct;
						return product != null && (removeProducts.Contains(product.ID) || disabled.Contains(product.ID));
					}).Select(item => (PdfmailerProduct)item).ToArray();
					foreach (PdfmailerProduct p in remove) iProduct.Items.Remove(p);
				}

				// PortalDataDialog.Parse turns the clipboard text into portal fields. Email and
				// company are prefilled when present, and the whole result is kept as PortalData
				// for a later portal creation in SaveLicense.
				Ini data = PortalDataDialog.Parse(Clipboard.GetText());
				if (data["email"] != string.Empty)
				{
					iAccount.Text = data["email"];
					// Setting the text has already run IAccount_TextChanged; ValidateEmail then
					// updates the info icon for the prefilled address.
					ValidateEmail();
				}
				if (data["company"] != string.Empty)
				{
					iCompany.Text = data["company"];
				}
				PortalData = data;
			}
			else
			{
				// Existing test licenses get a marker in the title. Their locale is locked because
				// SaveLicense uses the locale only when it creates an account for a new license.
				if (License.AsBool("test") ) Text += " (Testlizenz)";
				iLocale.Enabled = false;
			}

			// Partner und Sub-Lizenzen sehen keinen Vertrags-Tab
			if (Plugin.IsPartner || IsSubLicense)
			{
				// SetButtons adds and removes other tabs but never this one, so removing it here
				// is final for this dialog.
				Tabs.TabPages.Remove(tContract);
			}

		}



		#endregion

		#region Methoden

		/// <summary>
		/// Je nach Änderungen an den Daten die Auswahlbuttons setzen
		/// </summary>
		private void SetButtons()
		{
			// SetButtons changes checkboxes whose CheckedChanged handlers call SetButtons again.
			// This flag turns those nested calls into one rerun at the end instead of recursion.
			if (SettingButtons)
			{
				SetButtonsAgain = true;
				return;
			}

			SettingButtons = true;
			SetButtonsAgain = false;

			// The choose-account part of this assignment is overwritten a few lines below, where
			// partners are excluded as well.
			iAccount.Enabled = bChooseAccount.Enabled = IsNewLicense && !IsSubLicense;
			// An empty or "0" id counts as unset, for account, server and portal alike.
			bool hasAccount = !(License["account"] == "") && !(License["account"] == "0");
			bool hasServer = !(License["server"] == "") && !(License["server"] == "0");
			bool hasPortal = !(License["portal"] == "") && !(License["portal"] == "0");
			// When a portal or server is set, the company name comes from a lookup, so the name
			// field is locked and not required.
			bool hasUpperData = hasServer || hasPortal;
			bool hasProduct = iProduct.SelectedIndex > 0;
			bool hasUser = UserList.SelectedItems.Count > 0;
			bool partner = Plugin.IsPartner;
			// tpartner is a partner with the extra IsTPartner right. Among partners, only a
			// tpartner may pick a portal, and it is subject to the 14-day test limit below.
			bool tpartner = partner && Plugin.IsTPartner;

			bChooseAccount.Enabled = IsNewLicense && !IsSubLicense && !partner;
			// Portal and server exclude each other: each can be chosen only while the other is
			// unset.
			bChoosePortal.Enabled = (tpartner || !partner) && (IsNewLicense && !IsSubLicense) && !hasServer;
			bChooseServer.Enabled = !partner && IsNewLicense && !IsSubLicense && !hasPortal;

			bEditOptions.Enabled = !partner;

			// For a partner creating a test license, the manual expiry is cleared and locked.
			if (partner && iTestLicense.Checked)
			{
				if (iDoesExpire.Checked) iDoesExpire.Checked = false;
				iDoesExpire.Enabled = false;
			}
			else
			{
				iDoesExpire.Enabled = true;
			}

			iExpires.Enabled = iDoesExpire.Checked;

			// After these two lines, the portal label, field, create box and data link are visible
			// for everyone. The portal chooser is visible to non-partners and tpartners, and the
			// server label, field and chooser only to non-partners.
			label2.Visible = label3.Visible = iServer.Visible = iPortal.Visible = bChooseServer.Visible = bChoosePortal.Visible =
				bEnterPortalData.Visible = iCreatePortal.Visible = !partner;
			if (tpartner) label2.Visible = iPortal.Visible = bChoosePortal.Visible = iCreatePortal.Visible = bEnterPortalData.Visible = true;
			else label2.Visible = iPortal.Visible = iCreatePortal.Visible = bEnterPortalData.Visible = true;

			// For a sub-license, the four list tabs are removed and only the product and options
			// tabs remain.
			if (IsSubLicense)
			{
				// Sub-Lizenz
				if (Tabs.TabPages.Contains(tSub)) Tabs.TabPages.Remove(tSub);
				if (Tabs.TabPages.Contains(tDownload)) Tabs.TabPages.Remove(tDownload);
				if (Tabs.TabPages.Contains(tUser)) Tabs.TabPages.Remove(tUser);
				if (Tabs.TabPages.Contains(tUsage)) Tabs.TabPages.Remove(tUsage);
				// Daten
				iCompany.Enabled = false; // Name kommt von Hauptlizenz
				iTest.Enabled = false; // keine Testversion bei Sub-Lizenz
				if (iTest.Checked) iTest.Checked = false;
				iTestExpires.Enabled = false;
				iAutoDisable.Checked = iAutoDisable.Enabled = false;

				
				// Optionen
				iHaveType.Enabled = iHaveServer.Enabled = iHaveSMTP.Enabled = iAddServer.Enabled = iAddCount.Enabled = true;
				iHaveCount.Enabled = true;
				// Each value control follows its switch, so an unchecked setting cannot be edited
				// and NewLicenseOptions does not store it.
				iCount.Enabled = iHaveCount.Checked;
				iServerOption.Enabled = iHaveServer.Checked;
				iSMTP.Enabled = iHaveSMTP.Checked;
				// The sign module needs a non-partner user and a main product equal to one of the
				// three tested enum values. The archive count needs the same products but is also
				// open to partners.
				iHaveSign.Enabled = !tpartner && !partner && (MainProduct == PdfmailerProducts.Trial || MainProduct == PdfmailerProducts.Professional || MainProduct == PdfmailerProducts.Teams);
				iHaveArchiveUserCount.Enabled = MainProduct == PdfmailerProducts.Trial || MainProduct == PdfmailerProducts.Professional || MainProduct == PdfmailerProducts.Teams;
				// The chained assignment makes the sign box, its count, its additive box and the
				// sign-count switch all follow the sign module switch. Checking the sign-count
				// switch fires its handler, which the guard reduces to a rerun request.
				iSign.Enabled = iHaveSignCount.Checked = iAddSignCount.Enabled = iSignCount.Enabled = iHaveSign.Enabled && iHaveSign.Checked;
				// Likewise, the archive switch stays checked only while it is enabled, so a main
				// product without archive support clears it.
				iHaveArchiveUserCount.Checked = iAddArchiveUserCount.Enabled = iArchiveUserCount.Enabled = iHaveArchiveUserCount.Enabled && iHaveArchiveUserCount.Checked;
				iType.Enabled = iHaveType.Checked;

				// Download-Tab
				iCreatePortal.Checked = false;
				iCreatePortal.Enabled = false;
				bEnterPortalData.Enabled = false;

				// Vertrag-Tab
				if (IsNewLicense)
				{
					gContractCancellation.Enabled = false;
					bCancelContract.Enabled = false;
					// For a new sub-license, the demo archive is offered only while no archive
					// user count is set; otherwise it is cleared.
					iDemoArchive.Enabled = ((IsSubLicense && iProduct.SelectedIndex == 0) || !IsPureProduct) && !iHaveArchiveUserCount.Checked;
					if (!iDemoArchive.Enabled) iDemoArchive.Checked = false;
				}
				else
				{
					gContractCancellation.Enabled = true;
					bCancelContract.Enabled = true;
					iDemoArchive.Enabled = false;
					// Existing records show the stored demo flag read-only.
					iDemoArchive.Checked = LicenseOptions.ContainsKey("demoarchive") && LicenseOptions.AsBool("demoarchive");
				}
			}
			else // Vollversion
			{
				// For a new main license the list tabs are hidden.
				if (IsNewLicense)
				{
					if (Tabs.TabPages.Contains(tSub)) Tabs.TabPages.Remove(tSub);
					if (Tabs.TabPages.Contains(tDownload)) Tabs.TabPages.Remove(tDownload);
					if (Tabs.TabPages.Contains(tUser)) Tabs.TabPages.Remove(tUser);
					if (Tabs.TabPages.Contains(tUsage)) Tabs.TabPages.Remove(tUsage);

					// The test period is offered for free products that are not test licenses, and
					// a test license always gets one. Auto-disable is then forced on for test
					// licenses and off when there is no test period.
					iTest.Enabled = iTestExpires.Enabled = iFree.Checked && !iTestLicense.Checked;
					if (!iTest.Enabled && !iTestLicense.Checked && iTest.Checked) iTest.Checked = false;
					if (iTestLicense.Checked && !iTest.Checked) iTest.Checked = true; // Testlizenz muss Testversion bekommen
					iAutoDisable.Enabled = iTest.Checked && !iTestLicense.Checked;
					if (!iAutoDisable.Enabled) iAutoDisable.Checked = iTestLicense.Checked;

					iCreatePortal.Enabled = true;
					// The portal data link works only while a new portal is requested, and
					// choosing an existing portal is blocked meanwhile.
					bEnterPortalData.Enabled = iCreatePortal.Checked;
					bChoosePortal.Enabled = (tpartner || !partner) && !iCreatePortal.Checked;

					bRefreshContract.Enabled = false;
					gContractCancellation.Enabled = false;
					bCancelContract.Enabled = false;
					iDemoArchive.Enabled = ((IsSubLicense && iProduct.SelectedIndex == 0) || !IsPureProduct) && !iHaveArchiveUserCount.Checked;
					if (!iDemoArchive.Enabled) iDemoArchive.Checked = false;
				}
				else
				{
					// ganze Lizenz
					if (!Tabs.TabPages.Contains(tSub)) Tabs.TabPages.Add(tSub);
					// For an existing main license, missing tabs are appended again; partners do
					// not get the user and usage tabs.
					if (!Tabs.TabPages.Contains(tDownload)) Tabs.TabPages.Add(tDownload);
					if (!partner)
					{
						if (!Tabs.TabPages.Contains(tUser)) Tabs.TabPages.Add(tUser);
						if (!Tabs.TabPages.Contains(tUsage)) Tabs.TabPages.Add(tUsage);
					}

					bDeleteUser.Enabled = hasUser;

					// Test nach dem Anlegen nicht mehr ermöglichen
					iTest.Enabled = false;
					if (iTest.Checked) iTest.Checked = false;
					iTestExpires.Enabled = false;
					iAutoDisable.Checked = iAutoDisable.Enabled = false;

					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;

					if (!partner)
					{
						// Contract actions need the contract index in the box to equal the stored
						// one, as in the License setter. Cancelling also needs the cancel switch,
						// and withdrawing a cancellation needs a stored contract with a cancelled
						// date.
						bRefreshContract.Enabled = iContractId.Text != "" && License["contract"] == iContractId.Text;
						gContractCancellation.Enabled = iContractId.Text != "" && License["contract"] == iContractId.Text;
						iCancelContractDate.Enabled = iCancelContract.Checked;
						bCancelContract.Enabled = gContractCancellation.Enabled && iCancelContract.Checked;
						bCancelCancel.Enabled = License["contract"] != string.Empty && License.AsInt("cancelled") > 0;
					}
					else
					{
						bRefreshContract.Enabled = false;
						gContractCancellation.Enabled = false;
						bCancelContract.Enabled = false;
					}

					iDemoArchive.Enabled = false;
					iDemoArchive.Checked = LicenseOptions.ContainsKey("demoarchive") && LicenseOptions.AsBool("demoarchive");
				}

				// Edit and delete act on the selected sub-licenses, so they need at least one
				// selected row.
				bEdit.Enabled = bDelete.Enabled = SubList.SelectedItems.Count > 0;

				// As computed above, the company name can be edited only when neither a portal nor
				// a server is set.
				iCompany.Enabled = !hasUpperData;
				iHaveType.Enabled = iHaveCount.Enabled = iHaveServer.Enabled = iHaveSMTP.Enabled = false; // Bruttowerte dürfen nicht änderbar sein!!!
				iAddCount.Enabled = iAddServer.Enabled = false;
				// Main licenses keep the sign and archive controls locked; those values are set
				// only on sub-licenses.
				iHaveSign.Enabled = iSign.Enabled = iHaveSignCount.Enabled = iSignCount.Enabled = iAddSignCount.Enabled = false;
				iHaveArchiveUserCount.Enabled = iArchiveUserCount.Enabled = iAddArchiveUserCount.Enabled = false;
			}

			// Validation starts from a clean state on every call. SaveLicense runs SetButtons
			// first and refuses to save while Errors holds anything.
			CanSave = true;
			Errors.Clear();
			// A new record needs either a resolved account id or an email typed into the account
			// box.
			if (IsNewLicense && !hasAccount && iAccount.Text == "")
			{
				Errors.Add("Account muss ausgewählt werden");
				CanSave = false;
			}
			if (!IsSubLicense && !hasUpperData && iCompany.Text == "")
			{
				Errors.Add("Firmenname muss angegeben werden");
				CanSave = false;
			}

			// MailAddress throws on malformed input, and the comparison also rejects input it
			// accepts but rewrites, such as a display name with the address in angle brackets.
			// IAccount_TextChanged checks the red text before it looks up the account id.
			if (CanSave && iAccount.Text != "")
			{
				try
				{
					if (iAccount.Text != new System.Net.Mail.MailAddress(iAccount.Text).Address) throw new Exception();
					iAccount.ForeColor = Color.Empty;
				}
				catch
				{
					Errors.Add("Ungültige Emailadresse");
					CanSave = false;
					iAccount.ForeColor = Color.Red;
				}
			}

			if (!IsSubLicense && !hasProduct)
			{
				Errors.Add("Produktauswahl fehlt");
				CanSave = false;
			}
			// For tpartners the test period is capped at 14 days from now; a date 30 days ahead,
			// for example, is reset to now plus 14 days. The reset fires ValueChanged, which only
			// requests a rerun, and that rerun sees a span just under 14 days and leaves it.
			if (iTest.Checked & tpartner)
			{
				if (iTestExpires.Value - DateTime.Now > TimeSpan.FromDays(14))
				{
					iTestExpires.Value = DateTime.Now.AddDays(14);
					MessageBox.Show("Der Testzeitraum wurde auf 14 Tage korrigiert.", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}

			SettingButtons = false;
			// Runs once more when a nested change asked for it, so the final state reflects every
			// change made during this pass.
			if (SetButtonsAgain) SetButtons();
		}

		/// <summary>
		/// Neu laden der Sub-Lizenzen
		/// </summary>
		private void ReloadSubLicenses()
		{
			// Sub-licenses have no sub-licenses of their own, so for them only the rebuild and
			// SetButtons run.
			if (!IsSubLicense)
			{
				try
				{
					SubLicenses.Clear();
					// The table and row-set ids come from the environment, and the add section
					// limits the rows to this main license's id.
					Ini add = new Ini
					 {
						 {"sid", WebserviceRequest.SessionId},
						 {"portal", "-1"},
						 {"tsid", WebserviceRequest.Environment["pdfmailerlicensetdid_sublicenses"]},
						 {"rsid", WebserviceRequest.Environment["pdfmailerlicensersid_sublicenses"]},
						 {"page", "-1"},
						 {"pageLimit", "-1"},
						 {"pageCount", "0"},
						 // Filterung
						 {"add", new Ini {{"license", License["id"]}}.AsString}
					 };
					// The reply holds the rows as an Ini of row texts, together with the table
					// design fields.
					Ini data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadData", add);
					if (data != null)
					{
						// An empty rows value means there are no sub-licenses, and the list stays
						// empty.
						if (data["rows"] != "")
						{
							foreach (string rowdata in data.AsIni("rows").Values)
								SubLicenses.Add(new Ini(rowdata));
						}
						// Once the rows are removed, the reply is kept as the static TableDesign.
						// A nested dialog that saves a sub-license takes its add and edit form ids
						// from it, and BEdit_Click passes it to LoadLicense.
						data.Remove("rows");
						TableDesign = data;
					}
					else
					{
						// A null reply leaves SubLicenses empty and keeps the previous
						// TableDesign.
						MessageBox.Show("Beim Laden der Daten vom Server ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// The rebuild runs even after a failure, so the list shows whatever was loaded.
			RebuildSubLicenses();
		}

		/// <summary>
		/// Liste der Sub-Lizenzen neu aufbauen
		/// </summary>
		private void RebuildSubLicenses()
		{
			if (!IsSubLicense)
			{
				// Layout and drawing are suspended while all rows are replaced, then resumed once
				// at the end.
				SubList.SuspendLayout();
				SubList.BeginUpdate();
				SubList.Items.Clear();
				foreach (Ini license in SubLicenses)
				{
					WindowsIni options = new WindowsIni(license["options"]);
					Ini spec = options.GetSection("license") ?? new Ini();
					// The row keeps its source Ini in Tag for SelectedIds and BEdit_Click.
					ListViewItem item = new ListViewItem { Tag = license, Text = license["id"] };
					item.SubItems.Add(license.AsBool("enabled") ? "X" : "-");
					// User and server counts show a plus sign when additive, for example +5, and a
					// dash when the sub-license does not set them.
					item.SubItems.Add(spec.ContainsKey("licenseeCount") ? (spec.ContainsKey("addLicenseeCount") && spec["addLicenseeCount"] == "1" ? "+" : "") + spec["licenseeCount"] : "-");
					item.SubItems.Add(spec.ContainsKey("serverCount") ? (spec.ContainsKey("addServerCount") && spec["addServerCount"] == "1" ? "+" : "") + spec["serverCount"] : "-");
					// SMTP shows X or a dash when the sub-license sets it, and a slash when it
					// does not.
					item.SubItems.Add(spec.ContainsKey("smtp") ? (spec.AsBool("smtp") ? "X" : "-") : "/");
					if (spec.ContainsKey("sign"))
					{
						string sign;
						// Sign 1 and 2 are shown as START and FLAT with the user count in
						// brackets; for example sign 2 with signCount 3 gives FLAT (3). Other
						// values are shown as stored.
						switch (spec["sign"])
						{
							case "1": sign = "START "; break;
							case "2": sign = "FLAT "; break;
							default: sign = spec["sign"] + " "; break;
						}
						try
						{
							sign = sign + "(" + spec.AsInt("signCount").ToString() + ")";
						}
						catch (Exception)
						{
							// If reading the count throws, the label is added without it.
							Debugger.Break();
						}
						item.SubItems.Add(sign);
					}
					else item.SubItems.Add("-");
					item.SubItems.Add(spec.ContainsKey("archiveCount") ? spec.AsInt("archiveCount").ToString() : "-");
					// An expires value of "0" means no expiry.
					item.SubItems.Add(license["expires"] == "0" ? "-" : TimeStamp.ToDateTime(license["expires"]).ToShortDateString());
					item.SubItems.Add(TimeStamp.ToDateTime(license["created"]).ToShortDateString());
					SubList.Items.Add(item);
				}
				SubList.EndUpdate();
				SubList.ResumeLayout(true);
			}
			// SetButtons runs for every caller, so the edit and delete buttons follow the new
			// list.
			SetButtons();
		}

		/// <summary>
		/// Methode zum Laden der Account-ID (Hauptlizenz) zu einer Emailadresse
		/// </summary>
		private void LoadAccountId()
		{
			// Without an email nothing is looked up, and the stored account id stays as it is.
			if (iAccount.Text == "") return;
			Ini account = new Ini
			{
				{"token", WebserviceRequest.Environment["pdfmailerlicensetoken"]},
				{"id", "0"},
				{"email", iAccount.Text}
			};
			// The brief service is asked for the account of the typed email, with id 0. Its text
			// reply becomes the account id, and SaveLicense creates an account when that reply is
			// 0 or empty.
			License["account"] = WebserviceRequest.SendRequestString(WebserviceRequest.Environment["pdfmailerlicenseuri"] + "service/brief.php", "LoadLicenseAccount", account);
		}

		/// <summary>
		/// Methode zum Laden der Account-Emailadresse (Hauptlizenz) zu einer Account-ID
		/// </summary>
		private void LoadAccountEmail()
		{
			// A sub-license resolves the account of its main license.
			Ini li = (MainLicense ?? License);
			// An empty or "0" id means there is no account, so the account box keeps its text.
			if (li["account"] == "" || li["account"] == "0") return;

			// The plugin's account cache is used when it holds the id; otherwise the service is
			// asked by id.
			if (PdfmailerLicensing._Accounts != null && PdfmailerLicensing._Accounts.ContainsKey(li.AsInt("account"))) {
				iAccount.Text = PdfmailerLicensing._Accounts[(li.AsInt("account"))]["email"];
			} else {
				Ini account = new Ini
				{
					{"token", WebserviceRequest.Environment["pdfmailerlicensetoken"]},
					{"id", li["account"]}
				};
				iAccount.Text = WebserviceRequest.SendRequestString(WebserviceRequest.Environment["pdfmailerlicenseuri"] + "service/brief.php", "LoadLicenseAccount", account);
			}
		}

		/// <summary>
		/// Methode zum Laden der Portalbezeichnung zu einer Portal-ID (Hauptlizenz)
		/// </summary>
		private void LoadPortalCompany()
		{
			Ini li = (MainLicense ?? License);
			if (li["portal"] == "" || li["portal"] == "0") return;

			// A cached portal name is used before the service is asked, and the result replaces
			// the company text.
			if (PdfmailerLicensing._Portals != null && PdfmailerLicensing._Portals.ContainsKey(li.AsInt("portal"))) {
				iCompany.Text = PdfmailerLicensing._Portals[li.AsInt("portal")];
			} else {
				Ini portal = new Ini
					 {
						 {"token", WebserviceRequest.Environment["pdfmailerlicensetoken"]},
						 {"id", li["portal"]}
					 };
				iCompany.Text = WebserviceRequest.SendRequestString(WebserviceRequest.Environment["pdfmailerlicenseuri"] + "service/brief.php", "LoadLicensePortalCompany", portal);
			}
		}

		/// <summary>
		/// Methode zum Laden der Serverbezeichnung zu einer Server-ID (Hauptlizenz)
		/// </summary>
		private void LoadServerCompany()
		{
			Ini li = (MainLicense ?? License);
			if (li["server"] == "" || li["server"] == "0") return;

			if (PdfmailerLicensing._Server != null && PdfmailerLicensing._Server.ContainsKey(li.AsInt("server"))) {
				// Cached server entries are Ini texts, so the company is parsed out of them;
				// otherwise the service is asked.
				iCompany.Text = new Ini(PdfmailerLicensing._Server[li.AsInt("server")])["company"];
			} else {
				Ini server = new Ini
					 {
						 {"token", WebserviceRequest.Environment["pdfmailerlicensetoken"]},
						 {"id", License["server"]}
					 };
				iCompany.Text = WebserviceRequest.SendRequestString(WebserviceRequest.Environment["pdfmailerlicenseuri"] + "service/brief.php", "LoadLicenseServerCompany", server);
			}
		}

		/// <summary>
		/// Lizenz speichern
		/// </summary>
		/// <returns>true, wenn die Lizenz gespeichert wurde</returns>
		private bool SaveLicense()
		{
			// SetButtons refreshes Errors from the current inputs before they are checked.
			SetButtons();
			if (Errors.Count > 0)
			{
				// The errors are listed one per line, each with a leading dash.
				MessageBox.Show("- " + string.Join("\r\n- ", Errors.ToArray()), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// A product with a portal subscription but neither a chosen nor a new portal needs
			// explicit confirmation.
			if (IsNewLicense && iPortalAbo.Checked && iPortal.Text == string.Empty && !iCreatePortal.Checked)
				if (MessageBox.Show("Die Lizenz beinhaltet ein Portal-Abonnement, es wurde allerdings kein Portal zugewiesen.\n\nMöchten Sie die Lizenz trotzdem ohne Portal erzeugen?", "Kein Portal", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					return false;

			Ini add = new Ini();

			// A tpartner can grant a test period only once per email, so the service is asked
			// first.
			if (IsNewLicense && iTest.Checked && Plugin.IsTPartner)
			{
				LoadAccountEmail();
				add["email"] = iAccount.Text;
				if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "HadTestLicense", add))
				{
					MessageBox.Show("Der angegebene Account hatte bereits eine Testlizenz.", "Erneuter Testzeitraum nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			// The same Ini is reused for the save request, starting with the session id and portal
			// -1.
			add.Clear();
			add["sid"] = WebserviceRequest.SessionId;
			add["portal"] = "-1";
			Ini data = new Ini { AcceptEmpty = true };
			List<string> partners = new List<string>(PdfmailerLicensing.Partner().Keys);
			// Partner index 0 means no partner; any other index maps back to a key at position
			// index minus one, the reverse of the License setter.
			data["partner"] = iPartner.SelectedIndex == 0 ? "" : partners[iPartner.SelectedIndex - 1];
			Ini addData = null;
			string commando;
			// Id stays 0 until the form service accepts the main request; the catch below uses it
			// to decide whether the save happened.
			int Id = 0;
			try
			{
				if (IsNewLicense)
				{
					// New records are added; existing ones are updated by record id.
					commando = "AddData";
					if (IsSubLicense)
					{
						// A new sub-license is tied to its main license by id, both in the add
						// section and in its license field, and its own account, server and portal
						// are 0. The form id comes from the TableDesign loaded by the parent
						// dialog's sub-license list.
						addData = new Ini { { "license", MainLicense["id"] } };
						add["form"] = TableDesign["addform"];

						data["account"] = "0";
						data["server"] = "0";
						data["portal"] = "0";
						data["license"] = MainLicense["id"];
						data.SetBool("enabled", iEnabled.Checked);
						// Expiry is sent as an int timestamp, or 0 for no expiry.
						data.SetInt("expires", iDoesExpire.Checked ? (int)TimeStamp.ToUnixTimestamp(iExpires.Value) : 0);
						data["options"] = NewLicenseOptions;
					}
					else
					{
						// A new main license uses the add form from the license list's table
						// design.
						add["form"] = PdfmailerLicensing_LicenseList.TableDesign["addform"];

						// neue Lizenz
						data["portal"] = iPortal.Text; // reicht hier erstmal, weil neue Lizenz
						data["server"] = iServer.Text; // reicht hier erstmal, weil neue Lizenz
						data["license"] = "0";
						data.SetBool("enabled", iEnabled.Checked);
						// A test license always expires at the test date and carries the test and
						// auto-disable flags; other licenses use the optional expiry.
						if (iTestLicense.Checked)
						{
							data.SetInt("expires", (int)TimeStamp.ToUnixTimestamp(iTestExpires.Value));
							data.SetBool("test", iTestLicense.Checked);
							data.SetBool("autodisable", iAutoDisable.Checked);
						}
						else data.SetInt("expires", iDoesExpire.Checked ? (int)TimeStamp.ToUnixTimestamp(iExpires.Value) : 0);
						data["options"] = NewLicenseOptions;

						//Portaldaten prüfen/erfassen, falls ein neues Portal anzulegen ist
						if (iCreatePortal.Enabled && iCreatePortal.Checked)
						{
							// Portal creation refuses an email that already owns a portal. Missing
							// or invalid portal data is asked for in PortalDataDialog, and a given
							// VAT id is checked before the data goes into the options.
							LoadAccountEmail();
							Ini add1 = new Ini();
							add1["email"] = iAccount.Text;
							if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("brief"), "OwnsPortal", add1))
							{
								MessageBox.Show("Der Lizenzinhaber hat mit seiner Emailadresse bereits ein Portal registriert.\n\nEine weitere Portalregistrierung mit der selben Emailadresse ist nicht möglich.", "Emailadresse bereits verwendet", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return false;
							}
							if (PortalData == null || !PortalDataDialog.Validate(PortalData))
							{
								using (PortalDataDialog dialog = new PortalDataDialog(PortalData ?? new Ini(), OnlyPrivate))
								{
									dialog.ShowDialog();
									
									if (dialog.Cancelled) return false;
									PortalData = dialog.PortalData;
								}
							}

							// Only an Erroneous or Invalid result stops the save; any other result
							// continues.
							if (PortalData.ContainsKey("ustid") && PortalData["ustid"] != "")
							{
								add1.Clear();
								add1["ustid"] = PortalData["ustid"];
								add1["online"] = "0";

								switch (WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("brief"), "CheckUstId", add1))
								{
									case (int)Ust.Erroneous:
										MessageBox.Show("Die Umsatzsteuer ID-Nummer zur Portaleröffnung wurde nicht validiert.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
										return false;
									case (int)Ust.Invalid:
										MessageBox.Show("Die Überprüfung der Umsatzsteuer ID-Nummer zur Portaleröffnung ist fehlgeschlagen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
										return false;
								}
							}

							PortalData["email"] = iAccount.Text;  //Emailadresse der Lizenz muss in das Portal eingetragen werden.

							//Und jetzt in die Option-Data einstellen
							WindowsIni options = new WindowsIni(data["options"]);
							options.SetIni("portal", PortalData);
							data["options"] = options.AsString;
						}

						//Evtl. noch Account erzeugen
						LoadAccountId();
						// LoadAccountId resolves the email again just before this check. If the
						// result is 0 or empty, no account exists for the email yet, so one is
						// created.
						if ((License["account"] == "0" || License["account"] == ""))
						{
							Ini add1 = new Ini();
							add1["sid"] = add["sid"];
							add1["email"] = iAccount.Text;

							// With the automatic locale and a country in the portal data, DE, AT
							// and CH get de_DE and any other country gets en_US. Otherwise the
							// selected locale's code is sent, which is empty for the automatic
							// entry.
							if (iLocale.SelectedIndex < 1 && PortalData != null && PortalData.ContainsKey("country") && PortalData["country"] != string.Empty)
							{
								switch (PortalData["country"].ToUpper())
								{
									case "DE":
									case "AT":
									case "CH":
										add1["locale"] = "de_DE";
										break;
									default:
										add1["locale"] = "en_US";
										break;
								}
							}
							else
							{
								add1["locale"] = ((Locale)iLocale.SelectedItem).Code;
							}

							// An id below 1 means the account was not created, and the save stops
							// before the license is sent.
							int id = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "CreateAccount", add1);
							if (id < 1)
							{
								MessageBox.Show("Der Account für den Lizenzinhaber konnte nicht erstellt werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return false;
							}

							License.SetInt("account", id);


							//newAccount
							WindowsIni opt = new WindowsIni(data["options"]);
							// The newaccount flag in the options marks that this save created the
							// account.
							opt.SetBool("newaccount", true);
							data["options"] = opt.AsString;
						}

						// The resolved or newly created account id goes into the record.
						data["account"] = License["account"];
					}
				}
				else
				{
					commando = "UpdateData";
					add["record"] = License["id"];
					if (IsSubLicense)
					{
						add["form"] = TableDesign["editform"];
					}
					else
					{
						add["form"] = PdfmailerLicensing_LicenseList.TableDesign["editform"];
					}
					// An update sends enabled, expiry and options, but a partner editing a test
					// license leaves the expiry field out.
					data.SetBool("enabled", iEnabled.Checked);
					if (!iTestLicense.Checked || !Plugin.IsPartner) data.SetInt("expires", iDoesExpire.Checked ? (int)TimeStamp.ToUnixTimestamp(iExpires.Value) : 0);
					data["options"] = NewLicenseOptions;
				}
				
				// Contract fields are sent only for main licenses, and only by users who are
				// neither partners nor tpartners. A final cancellation date is added when the
				// contract is unchanged and the cancel switch is on.
				if (!Plugin.IsPartner && !Plugin.IsTPartner && !IsSubLicense)
				{
					data["contract"] = iContractId.Text;
					if (License["contract"] != "" && License["contract"] == iContractId.Text && iCancelContract.Checked)
						data.SetInt("finalcancelled", (int)TimeStamp.ToUnixTimestamp(iCancelContractDate.Value));
				}

				add["data"] = data.AsString;
				if (addData != null) add["add"] = addData.AsString;
				// The form service returns the record id, or a value below 1 when it rejects the
				// request.
				if ((Id = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("form"), commando, add)) < 1)
				{
					MessageBox.Show("Der Server hat die Anfrage zurückgewiesen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// A new main license with a test period that is not itself a test license gets a
				// second record. It is a sub-license under the new id that expires at the test
				// date, with 65535 users, 255 servers, SMTP and the professional type; the two
				// counts equal the designer's control maxima.
				if (IsNewLicense && !IsSubLicense && iTest.Checked && !iTestLicense.Checked)
				{
					add.Clear();
					add["sid"] = WebserviceRequest.SessionId;
					add["portal"] = "-1";
					data.Clear();
					data["partner"] = iPartner.SelectedIndex == 0 ? "" : partners[iPartner.SelectedIndex - 1];
					addData = new Ini();
					addData.SetInt("license", Id);
					// TableDesign is static and is filled only by a sub-license list load. For a
					// license that was just created it can still be null, so the design is then
					// fetched directly.
					if (TableDesign == null)
					{
						Ini permission = new Ini();
						permission["sid"] = WebserviceRequest.SessionId;
						permission["portal"] = "-1";
						permission["id"] = WebserviceRequest.Environment["pdfmailerlicensetdid_sublicenses"];
						TableDesign = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadDesign", permission);
					}
					add["form"] = TableDesign["addform"];

					data["account"] = "0";
					data["server"] = "0";
					data["portal"] = "0";
					data.SetInt("license", Id);
					data.SetBool("enabled", true);
					data.SetInt("expires", (int)TimeStamp.ToUnixTimestamp(iTestExpires.Value));
					data.SetBool("test", true);
					data.SetBool("autodisable", iAutoDisable.Checked);
					WindowsIni options = new WindowsIni();
					Ini license = new Ini();
					license["licenseeCount"] = "65535";
					license["serverCount"] = "255";
					license["smtp"] = "1";
					license["type"] = "professional";
					options.SetIni("license", license);
					data.Remove("contract");
					data["options"] = options.AsString;
					add["data"] = data.AsString;
					add["add"] = addData.AsString;
					// A rejected test sub-license only produces a warning, because the main
					// license is already saved.
					if (WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("form"), commando, add) < 1)
						MessageBox.Show("Der Server hat die Anfrage zum Erzeugen des Testzeitraums zurückgewiesen.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// If the main request already returned an id, a later exception still counts as a
				// save, so the dialog can close.
				if (Id < 1) return false;
			}
			return true;
		}

		/// <summary>
		/// Neu laden der Benutzerinformationen
		/// </summary>
		private void ReloadUser()
		{
			// This is the same request as in ReloadSubLicenses, but for the user table, still
			// filtered by this license id; no table design is kept.
			if (!IsSubLicense && !IsNewLicense)
			{
				try
				{
					User.Clear();
					Ini add = new Ini
					{
						{"sid", WebserviceRequest.SessionId},
						{"portal", "-1"},
						{"tsid", WebserviceRequest.Environment["pdfmailerlicensetdid_user"]},
						{"rsid", WebserviceRequest.Environment["pdfmailerlicensersid_user"]},
						{"page", "-1"},
						{"pageLimit", "-1"},
						{"pageCount", "0"},
						// Filterung
						{"add", new Ini {{"license", License["id"]}}.AsString}
					};
					Ini data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadData", add);
					if (data != null)
					{
						if (data["rows"] != "")
						{
							foreach (string rowdata in data.AsIni("rows").Values)
								User.Add(new Ini(rowdata));
						}
						data.Remove("rows");
					}
					else
					{
						MessageBox.Show("Beim Laden der Daten vom Server ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			RebuildUser();
		}

		/// <summary>
		/// Benutzerliste anpassen
		/// </summary>
		private void RebuildUser()
		{
			if (!IsSubLicense && !IsNewLicense)
			{
				((Control)UserList).SuspendLayout();
				UserList.BeginUpdate();
				UserList.Items.Clear();
				foreach (Ini license in User)
				{
					// The columns are email, account, creation time from eps, last use, expiry and
					// client name; a 0 for last use or expiry shows a dash.
					var item = new ListViewItem { Tag = license, Text = license["email"] };
					item.SubItems.Add(license["account"]);
					item.SubItems.Add(TimeStamp.ToDateTime(license.AsInt("eps")).ToString());
					item.SubItems.Add(license["lastused"] != "0" ? TimeStamp.ToDateTime(license.AsInt("lastused")).ToString() : "-");
					item.SubItems.Add(license["expires"] != "0" ? TimeStamp.ToDateTime(license.AsInt("expires")).ToString() : "-");
					item.SubItems.Add(license["name"]);
					UserList.Items.Add(item);
				}
				UserList.EndUpdate();
				((Control)UserList).ResumeLayout(true);
			}

			SetButtons();
		}

		/// <summary>
		/// Neu laden der Nutzungsinformationen
		/// </summary>
		private void ReloadUsage()
		{
			// The usage table is loaded the same way, filtered by this license id.
			if (!IsSubLicense && !IsNewLicense)
			{
				try
				{
					Usage.Clear();
					Ini add = new Ini
					{
						{"sid", WebserviceRequest.SessionId},
						{"portal", "-1"},
						{"tsid", WebserviceRequest.Environment["pdfmailerlicensetdid_usage"]},
						{"rsid", WebserviceRequest.Environment["pdfmailerlicensersid_usage"]},
						{"page", "-1"},
						{"pageLimit", "-1"},
						{"pageCount", "0"},
						// Filterung
						{"add", new Ini {{"license", License["id"]}}.AsString}
					};
					Ini data = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "LoadData", add);
					if (data != null)
					{
						if (data["rows"] != "")
						{
							foreach (string rowdata in data.AsIni("rows").Values)
								Usage.Add(new Ini(rowdata));
						}
						data.Remove("rows");
					}
					else
					{
						MessageBox.Show("Beim Laden der Daten vom Server ist ein Fehler aufgetreten.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString(), "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			RebuildUsage();
		}

		/// <summary>
		/// Nutzungsliste anpassen
		/// </summary>
		private void RebuildUsage()
		{
			if (!IsSubLicense && !IsNewLicense)
			{
				UsageList.SuspendLayout();
				UsageList.BeginUpdate();
				UsageList.Items.Clear();
				foreach (Ini license in Usage)
				{
					// Each usage row shows its creation time, client and user. Unlike the other
					// rebuilds, this one does not call SetButtons.
					var item = new ListViewItem { Tag = license, Text = TimeStamp.ToDateTime(license.AsInt("created")).ToString() };
					item.SubItems.Add(license["client"]);
					item.SubItems.Add(license["user"]);
					UsageList.Items.Add(item);
				}
				UsageList.EndUpdate();
				UsageList.ResumeLayout(true);
			}
		}


		// ##### Events #####

		/// <summary>
		/// Flag, dass die Buttons gerade gesetzt werden
		/// </summary>
		private bool SettingButtons = false;

		/// <summary>
		/// Anweisung, die Buttons erneut zu setzen, merken
		/// </summary>
		private bool SetButtonsAgain = false;

		/// <summary>
		/// Eingabe der Account-Emailadresse geändert.
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IAccount_TextChanged(object sender, EventArgs e)
		{
			// SetButtons first validates the address and colours it. Only when the text is not red
			// and the record is new is the account id looked up, with lookup errors ignored.
			// SetButtons then runs again because hasAccount may have changed.
			SetButtons();
			if (iAccount.ForeColor == Color.Empty && IsNewLicense)
			{
				try
				{
					LoadAccountId();
				}
				catch { }
				SetButtons();
			}
		}


		/// <summary>
		/// Account wählen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BChooseAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Dictionary<string, object> accounts = new Dictionary<string, object>();
			try {
				// Accounts are listed as email plus id, each mapped to its Ini.
				Dictionary<int, Ini> acc = PdfmailerLicensing.Accounts();
				foreach (int id in acc.Keys)
				{
					Ini account = acc[id];
					accounts[account["email"] + " (#" + id + ")"] = account;
				}
				using (ChooseDialog dialog = new ChooseDialog(accounts, Properties.Resources.user1, false))
				{
					dialog.ShowDialog();
					if (dialog.Cancelled) return;
					Ini account = dialog.SelectedItem as Ini;
					// The id is stored before the email text is set. Setting the text fires
					// IAccount_TextChanged, which resolves the id from the email again through the
					// service.
					License["account"] = account["id"];
					iAccount.Text = account["email"];
				}
			} catch (Exception ex) {
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Portal wählen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BChoosePortal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Dictionary<string, object> portals = new Dictionary<string, object>();
			try {
				// When a server is assigned, its cached entry plus its id is passed to the portal
				// lookup. A server id missing from the cache throws and ends in the catch below.
				Ini srv = (License["server"] != string.Empty && License.AsInt("server") >= 1) ? new Ini( "id=" + License["server"] + "\r\n" + PdfmailerLicensing._Server[License.AsInt("server")]) : null;
				Dictionary<int, string> pss = PdfmailerLicensing.Portals(Plugin, srv);
				foreach (int id in pss.Keys) portals[pss[id] + " (#" + id + ")"] = id;
				using (ChooseDialog dialog = new ChooseDialog(portals, Properties.Resources.home, false))
				{
					dialog.ShowDialog();
					if (dialog.Cancelled) return;
					// The chooser returns the boxed portal id, which is stored both in License and
					// in the read-only portal field.
					int id = (int)dialog.SelectedItem;
					License["portal"] = id.ToString();
					iPortal.Text = id.ToString();
				}
			} catch (Exception ex) {
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Server wählen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BChooseServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Dictionary<string, object> servers = new Dictionary<string, object>();
			try {
				Dictionary<int, string> srvs = PdfmailerLicensing.Server();
				foreach (int id in srvs.Keys)
				{
					Ini server = new Ini(srvs[id]);
					// Servers are listed by company name and id, taken from their cached Ini text.
					servers[server["company"] + " (#" + id + ")"] = id;
				}
				using (ChooseDialog dialog = new ChooseDialog(servers, Properties.Resources.server, false))
				{
					dialog.ShowDialog();
					if (dialog.Cancelled) return;
					int id = (int)dialog.SelectedItem;
					License["server"] = id.ToString();
					// Setting the server text fires IServer_TextChanged, which runs ValidateEmail
					// again.
					iServer.Text = id.ToString();
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// Änderung des Steuerelements mit Auswirkung auf die anderen Steuerelemente
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IDoesExpire_CheckedChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Änderung der Bezeichnung
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void ICompany_TextChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Sub-Lizenz hinzufügen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// A nested dialog of this class, given no license, this license as main and the
				// selected product as main product, creates the sub-license. It saves through the
				// shared TableDesign, and after a save the list is reloaded.
				using (PdfmailerLicenseDialog dialog = new PdfmailerLicenseDialog(Plugin, null, License, (PdfmailerProducts)((PdfmailerProduct)iProduct.SelectedItem).ID))
				{
					dialog.ShowDialog();
					if (!dialog.Cancelled)
					{
						SubLicensesEdited = true;
						ReloadSubLicenses();
					}
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Bestehende Sub-Lizenz bearbeiten
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BEdit_Click(object sender, EventArgs e)
		{
			try
			{
				// The full sub-license is loaded by the id of the first selected row. With no row
				// selected the index throws, and the catch shows the error.
				using (PdfmailerLicenseDialog dialog = new PdfmailerLicenseDialog(Plugin, PdfmailerLicensing_LicenseList.LoadLicense(((Ini)SubList.SelectedItems[0].Tag).AsInt("id"), TableDesign), License, (PdfmailerProducts)((PdfmailerProduct)iProduct.SelectedItem).ID))
				{
					dialog.ShowDialog();
					if (!dialog.Cancelled)
					{
						SubLicensesEdited = true;
						ReloadSubLicenses();
					}
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Ausgewählte Sub-Lizenzen löschen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BDelete_Click(object sender, EventArgs e)
		{
			string[] ids = SelectedIds;
			// Deletion needs two confirmations; the second comes from ConfirmDeleteLicense.
			if (MessageBox.Show("Möchten Sie wirklich " + ids.Length + " Sub-Lizenz(en) löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			if (!ConfirmDeleteLicense.GetConfirmation()) return;
			Ini add = new Ini
			 {
				 {"sid", WebserviceRequest.SessionId},
				 {"portal", "-1"},
				 {"tdid", WebserviceRequest.Environment["pdfmailerlicensetdid_sublicenses"]},
				 {"rsid", WebserviceRequest.Environment["pdfmailerlicensersid_sublicenses"]},
				 {"ids", string.Join(",", ids)},
				 {"add", new Ini {{"license", License["id"]}}.AsString}
			 };
			try
			{
				// The service returns how many rows it deleted. Fewer than requested is reported,
				// and any deletion triggers a reload.
				int deleted = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("table"), "DeleteData", add);
				if (deleted != ids.Length) MessageBox.Show("Es wurden lediglich " + deleted + " Sub-Lizenz(en) gelöscht.", "Nicht alle gelöscht", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (deleted > 0)
				{
					SubLicensesEdited = true;
					ReloadSubLicenses();
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After an error the list is reloaded so it shows what the server holds.
				ReloadSubLicenses();
			}
		}

		/// <summary>
		/// Änderung der Auswahl in der Sub-Lizenzen-Liste
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void SubList_SelectedIndexChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Doppelklick auf Sub-Lizenzen-Liste
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void SubList_MouseDoubleClick(object sender, MouseEventArgs e) => bEdit.PerformClick();


		/// <summary>
		/// Daten speichern
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BSave_Click(object sender, EventArgs e)
		{
			// Cancelled turns false only after a successful save.
			if (!SaveLicense()) return;
				
			Cancelled = false;
			Close();
		}


		/// <summary>
		/// Dialog abbrechen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BCancel_Click(object sender, EventArgs e) => Close();

		/// <summary>
		/// Änderung der Lizenzanzahl-Option
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IHaveCount_CheckedChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Änderung der Serveranzahl-Option
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IHaveServer_CheckedChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Änderung der SMTP-Modul-Option
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IHaveSMTP_CheckedChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Optionen zur Lizenz bearbeiten
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BEditOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The options editor starts from the text built from the current controls. Its result
			// goes back through the setter into the controls and License.
			using (PdfmailerLicenseOptionsDialog dialog = new PdfmailerLicenseOptionsDialog(NewLicenseOptions, true))
			{
				dialog.ShowDialog();
				if (dialog.Cancelled) return;
				NewLicenseOptions = dialog.LicenseOptions;
			}
		}

		/// <summary>
		/// Produktänderung mit Validierung der Emailadresse
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IProduct_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Sub-licenses have no product of their own, so no presets apply.
			if (IsSubLicense) return;
			ValidateEmail();
			// Each case sets the read-only product flags and presets counts, SMTP, type and portal
			// creation for the chosen product ID. For existing records, the stored options that
			// the License setter assigns afterwards override these presets.
			switch (((PdfmailerProduct)iProduct.SelectedItem).ID)
			{
				// No product turns off the user, SMTP and type switches and sets the server count
				// to 0. SetButtons then reports the missing product and, since ID 0 counts as
				// pure, clears the demo archive on new licenses.
				case 0: // kein Produkt
					iFree.Checked = false;
					iAbo.Checked = false;
					iPortalAbo.Checked = false;
					iSingleUser.Checked = false;
					iTestLicense.Checked = false;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = false;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = false;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = false;
					iHaveCount.Checked = false;
					iCount.Value = 0;
					iCount.Enabled = false;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = false;
					iSMTP.Checked = false;
					iSMTP.Enabled = false;
					iHaveType.Checked = false;
					iType.SelectedIndex = 0;
					iType.Enabled = false;
					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;
					iTest.Enabled = true;
					iAutoDisable.Checked = false;
					iAutoDisable.Enabled = iTest.Checked;

					iDemoArchive.Enabled = true;
					if (IsNewLicense && !IsSubLicense) iDemoArchive.Checked = true;
					break;
				// ID 1 presets one user, no servers, SMTP on and type Free, and gives new records
				// a 14-day test period.
				case 1:  // Free
					iFree.Checked = true;
					iAbo.Checked = true;
					iPortalAbo.Checked = true;
					iSingleUser.Checked = true;
					iTestLicense.Checked = false;    //Free hat kein Test
					iPrivate.Checked = false;
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 1;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = true;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = true;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 0;
					iType.Enabled = false;
					iCreatePortal.Enabled = true;
					bEnterPortalData.Enabled = true;
					if (IsNewLicense)
					{
						// neue Lizenz-Optionen
						iTest.Checked = true;
						iTestExpires.Value = DateTime.Now.AddDays(14);
						iDemoArchive.Enabled = true;
						if (!IsSubLicense) iDemoArchive.Checked = true;
					}
					else iDemoArchive.Enabled = false;
					break;
				case 2: // Professional
					iFree.Checked = false;
					iAbo.Checked = true;
					iPortalAbo.Checked = true;
					iSingleUser.Checked = true;
					iTestLicense.Checked = false;    //Professional hat kein Test
					iPrivate.Checked = false;            //Professional hat keine private Beschränkung
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 1;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = true;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = true;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 2;
					iType.Enabled = false;
					iCreatePortal.Enabled = true;
					bEnterPortalData.Enabled = true;
					iDemoArchive.Enabled = IsNewLicense;
					if (IsNewLicense && !IsSubLicense) iDemoArchive.Checked = true;
					break;
				// ID 3 presets five users, 255 servers and type index 2 (professional).
				case 3: // Teams
					iFree.Checked = false;
					iAbo.Checked = true;
					iPortalAbo.Checked = true;
					iSingleUser.Checked = false;
					iTestLicense.Checked = false;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 5;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 255;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = true;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = true;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 2;
					iType.Enabled = false;
					iCreatePortal.Enabled = true;
					bEnterPortalData.Enabled = true;
					iDemoArchive.Enabled = IsNewLicense;
					if (IsNewLicense && !IsSubLicense) iDemoArchive.Checked = true;
					break;
				// ID 4 clears and disables the demo archive here and checks it again for a new
				// main license. SetButtons then treats this ID as pure and clears it once more.
				case 4: // Pure One
					iFree.Checked = true;
					iAbo.Checked = false;
					iPortalAbo.Checked = false;
					iSingleUser.Checked = true;
					iTestLicense.Checked = false;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = false;
					iMajorUpdates.Enabled = true;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;    //Kein Popup ohne Abo
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 1;
					iCount.Enabled = false;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iHaveSMTP.Checked = false;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = false;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 0;
					iType.Enabled = false;
					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;
					if (IsNewLicense)
					{
						iTest.Checked = true;
						iTestExpires.Value = DateTime.Now.AddDays(14);
					}
					iDemoArchive.Enabled = iDemoArchive.Checked = false;
					if (IsNewLicense && !IsSubLicense) iDemoArchive.Checked = true;
					break;
				case 5: // Pure Professional
					iFree.Checked = false;
					iAbo.Checked = true;
					iPortalAbo.Checked = false;
					iSingleUser.Checked = true;
					iTestLicense.Checked = false;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 1;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = false;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = false;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 2;
					iType.Enabled = false;
					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;
					iDemoArchive.Enabled = iDemoArchive.Checked = false;
					break;
				case 6: // Pure Teams
					iFree.Checked = false;
					iAbo.Checked = true;
					iPortalAbo.Checked = false;
					iSingleUser.Checked = false;
					iTestLicense.Checked = false;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 5;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 255;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = false;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = false;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 2;
					iType.Enabled = false;
					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;
					iDemoArchive.Enabled = iDemoArchive.Checked = false;
					break;
				case 7: // Pure Professional (ohne Abo)
					iFree.Checked = false;
					iAbo.Checked = false;
					iPortalAbo.Checked = false;
					iSingleUser.Checked = true;
					iTestLicense.Checked = false;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = false;
					iMajorUpdates.Enabled = true;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = true;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 1;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = true;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = false;
					iSMTP.Enabled = true;
					iHaveType.Checked = true;
					iType.SelectedIndex = 2;
					iType.Enabled = false;
					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;
					iDemoArchive.Enabled = iDemoArchive.Checked = false;
					break;
				// ID 8 enables the server count and starts it at 1, with five users and SMTP left
				// to choose.
				case 8: // Pure Teams (ohne Abo)
					iFree.Checked = false;
					iAbo.Checked = false;
					iPortalAbo.Checked = false;
					iSingleUser.Checked = false;
					iTestLicense.Checked = false;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = false;
					iMajorUpdates.Enabled = true;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = true;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 5;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 1;
					iServerOption.Enabled = true;
					iHaveSMTP.Checked = true;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = false;
					iSMTP.Enabled = true;
					iHaveType.Checked = true;
					iType.SelectedIndex = 2;
					iType.Enabled = false;
					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;
					iDemoArchive.Enabled = iDemoArchive.Checked = false;
					break;
				// ID 9 turns on the test-license flag, so SetButtons forces the test period and
				// auto-disable on for new records.
				case 9: // Testversion
					iFree.Checked = true;
					iAbo.Checked = true;
					iPortalAbo.Checked = true;
					iSingleUser.Checked = false;
					iTestLicense.Checked = true;
					iPrivate.Checked = false;
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 5;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 255;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = true;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = true;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 2;
					iType.Enabled = false;
					iCreatePortal.Enabled = true;
					bEnterPortalData.Enabled = true;
					if (IsNewLicense)
					{
						// neue Lizenz-Optionen
						iTest.Checked = true;
						iTestExpires.Value = DateTime.Now.AddDays(14);
						iDemoArchive.Enabled = true;
					}
					else iDemoArchive.Enabled = false;
					if (IsNewLicense && !IsSubLicense) iDemoArchive.Checked = true;
					break;
				// ID 10 matches the ID 2 preset except for type index 1 (standard).
				case 10: // Standard
					iFree.Checked = false;
					iAbo.Checked = true;
					iPortalAbo.Checked = true;
					iSingleUser.Checked = true;
					iTestLicense.Checked = false;    //Standard hat kein Test
					iPrivate.Checked = false;            //Standard hat keine private Beschränkung
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 1;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = true;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = true;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 1; // Standard
					iType.Enabled = false;
					iCreatePortal.Enabled = true;
					bEnterPortalData.Enabled = true;
					iDemoArchive.Enabled = true;
					if (IsNewLicense && !IsSubLicense) iDemoArchive.Checked = true;
					break;
				// ID 11 is like ID 10 but without SMTP and without portal creation.
				case 11: // Pure Standard
					iFree.Checked = false;
					iAbo.Checked = true;
					iPortalAbo.Checked = false;
					iSingleUser.Checked = true;
					iTestLicense.Checked = false;    //Standard hat kein Test
					iPrivate.Checked = false;            //Standard hat keine private Beschränkung
					iMajorUpdates.Checked = true;
					iMajorUpdates.Enabled = false;
					iUpdateNotification.Checked = true;
					iUpdateNotification.Enabled = false;
					iVersion.Enabled = true;
					iHaveCount.Checked = true;
					iCount.Value = 1;
					iCount.Enabled = true;
					iHaveServer.Checked = true;
					iServerOption.Value = 0;
					iServerOption.Enabled = false;
					iHaveSMTP.Checked = false;
					iHaveSMTP.Enabled = false;
					iSMTP.Checked = false;
					iSMTP.Enabled = false;
					iHaveType.Checked = true;
					iType.SelectedIndex = 1; // Standard
					iType.Enabled = false;
					iCreatePortal.Checked = false;
					iCreatePortal.Enabled = false;
					bEnterPortalData.Enabled = false;
					iDemoArchive.Enabled = iDemoArchive.Checked = false;
					break;
			}
			// The guard skips SetButtons while no license copy exists yet; otherwise SetButtons
			// recomputes the states from the presets.
			if (License != null) SetButtons();
		}

		/// <summary>
		/// Link des Setups in die Zwischenablage kopieren
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Copies the setup address shown on the Download tab.
			Clipboard.SetText(iLink.Text);
		}

		/// <summary>
		/// Setup-Link im Browser öffnen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (Process p = new Process())
			{
				// The address is started as the process file name; a failure is shown in a message
				// box rather than thrown.
				p.StartInfo.FileName = iLink.Text;
				try
				{
					p.Start();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Fehler beim Öffnen des Browsers", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Initialisieren des PDFMAILER Apps
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BInit_Click(object sender, EventArgs e)
		{
			// The user must confirm first, because, as the prompt states, the service call affects
			// every installation of the account.
			if (MessageBox.Show("Soll die PDFMAILER App wirklich für den Lizenzinhaber initialisiert werden?\n\nACHTUNG: Alle PDFMAILER Installationen werden dabei abgemeldet!", "Initialisieren?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
			Ini add = new Ini
			 {
				 {"sid", WebserviceRequest.SessionId},
				 {"id", License["account"]}
			 };
			try
			{
				// The service is called with the session and this license's account id and answers
				// true on success.
				if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "InitializePdfmailer", add))
				{
					MessageBox.Show("Die PDFMAILER App wurde initialisiert, das Setup kann jetzt ausgeführt werden.", "Initialisiert", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Der Server hat die Anfrage zurückgewiesen.", "Fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Fehler beim Initialisieren", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Ausgewählte Nutzer-Lizenzen löschen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BDeleteUser_Click(object sender, EventArgs e)
		{
			List<string> ids = new List<string>();
			// User rows are collected from the selection; a single confirmation is enough here,
			// unlike sub-license deletion.
			foreach (ListViewItem entry in UserList.SelectedItems) ids.Add(((Ini)entry.Tag)["id"]);
			if (MessageBox.Show("Möchten Sie wirklich " + ids.Count + " Nutzungsberechtigungen löschen?", "Löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			Ini add = new Ini
			 {
				 {"sid", WebserviceRequest.SessionId},
				 {"portal", "-1"},
				 {"tdid", WebserviceRequest.Environment["pdfmailerlicensetdid_user"]},
				 {"rsid", WebserviceRequest.Environment["pdfmailerlicensersid_user"]},
				 {"ids", string.Join(",", ids)},
				 {"add", new Ini {{"license", License["id"]}}.AsString}
			 };
			try
			{
				int deleted = WebserviceRequest.SendRequestInt(WebserviceRequest.GetServiceUri("table"), "DeleteData", add);
				if (deleted != ids.Count) MessageBox.Show("Es wurden lediglich " + deleted + " Nutzungsberechtigungen gelöscht.", "Nicht alle gelöscht", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (deleted > 0)
				{
					// Deleting users also sets SubLicensesEdited, so the caller sees that
					// something changed.
					SubLicensesEdited = true;
					ReloadUser();
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				MessageBox.Show(ex.Message, "Ausnahmefehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ReloadUser();
			}
		}

		/// <summary>
		/// Änderung der Auswahl in der Nutzer-Lizenzen-Liste
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void UserList_SelectedIndexChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Änderung der Typ-Option
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IHaveType_CheckedChanged(object sender, EventArgs e) => SetButtons();


		/// <summary>
		/// Änderung, ob eine temporäre Lizenz angelegt werden soll
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void ITest_CheckedChanged(object sender, EventArgs e)
		{
			// Ticking the test period resets its end to 14 days from now; ValidateEmail runs
			// afterwards because the test-license check depends on this box.
			if (iTest.Checked) iTestExpires.Value = DateTime.Now.AddDays(14);
			SetButtons();
			ValidateEmail();
		}


		/// <summary>
		/// Änderung, ob ein Portal angelegt werden soll
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void ICreatePortal_CheckedChanged(object sender, EventArgs e)
		{
			// The portal-creation box changes which checks ValidateEmail makes, so ValidateEmail
			// runs after the state update.
			SetButtons();
			ValidateEmail();
		}

		/// <summary>
		/// Dialog für Portaldaten öffnen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BEnterPortalData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The entered portal data replaces PortalData only when the dialog is confirmed;
			// SaveLicense uses it when it creates the portal.
			using (PortalDataDialog dialog = new PortalDataDialog(PortalData ?? new Ini(), OnlyPrivate))
			{
				dialog.ShowDialog();
				if (dialog.Cancelled) return;
				PortalData = dialog.PortalData;
			}
		}


		/// <summary>
		/// Änderung des Testzeitraums
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void ITestExpires_ValueChanged(object sender, EventArgs e) => SetButtons();


		/// <summary>
		/// Email information anzeigen
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void EmailInfo_Click(object sender, EventArgs e) => ValidateEmail();

		/// <summary>
		/// Methode zum Verifizieren der Emailadresse (für den gewählten Server)
		/// </summary>
		private void ValidateEmail()
		{
			// Only new main licenses are checked; sub-licenses and existing records keep their
			// account.
			if (!IsNewLicense || IsSubLicense) return;
			if (iAccount.Text == string.Empty)
			{
				EmailInfo.Image = Properties.Resources.help;
				EmailInfoTip.SetToolTip(EmailInfo, "Emailadresse prüfen (aktuell ist kein Account / keine Emailadresse angegeben)");
			}
			else
			{
				LoadAccountId();
				// A non-numeric account id parses as 0, which skips the portal check below.
				int.TryParse(License["account"], out int account);
				bool allow = true;
				Ini add = new Ini();
				// For a tpartner with a test period, an email that already had a test license is
				// refused.
				if (allow && iTest.Checked && Plugin.IsTPartner)
				{
					LoadAccountEmail();
					add["email"] = iAccount.Text;
					if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "HadTestLicense", add))
						allow = false;
				}
				// With a known account and a new portal requested, an email that already owns a
				// portal is refused.
				if (allow && account > 0 && iCreatePortal.Enabled && iCreatePortal.Checked)
				{
					LoadAccountEmail();
					add.Clear();
					add["email"] = iAccount.Text;
					if (WebserviceRequest.SendRequestBool(WebserviceRequest.GetServiceUri("brief"), "OwnsPortal", add))
						allow = false;
				}
				EmailInfo.Image = !allow ? Properties.Resources.forbidden : Properties.Resources.check;
				EmailInfoTip.SetToolTip(EmailInfo, (!allow ? "Emailadresse kann nicht genutzt werden (bestehende Test-Lizenz oder Portal)" : "Nutzung der Emailadresse für das gewählte Produkt auf dem gewählten Server ist möglich"));
				// The red text blocks the account lookup in IAccount_TextChanged until SetButtons
				// clears the colour for a well-formed address.
				iAccount.ForeColor = allow ? Color.Empty : Color.Red;
			}
		}

		/// <summary>
		/// Server prüfen.
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IServer_TextChanged(object sender, EventArgs e) => ValidateEmail();

		/// <summary>
		/// Vertrags-Index ändern
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IContractId_TextChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Kündigen-Option ändern
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void ICancelContract_CheckedChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Kündigen-Button
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BCancelContract_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Möchten Sie die Lizenz wirklich kündigen?", "Lizenz kündigen?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
			// SaveLicense sends the final cancellation date. The record is then reloaded and
			// reassigned so the contract labels show what the server stored.
			if (!SaveLicense()) return;
			try
			{
				License = PdfmailerLicensing_LicenseList.LoadLicense(License.AsInt("id"), PdfmailerLicensing_LicenseList.TableDesign);
				SetButtons();
				MessageBox.Show("Die Lizenz wurde gekündigt.", "Kündigung erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Ausnahmefehler (beim Aktualisieren)", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Kündigung aufheben
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BCancelCancel_Click(object sender, EventArgs e)
		{
			try
			{
				Ini add = new Ini();
				add["sid"] = WebserviceRequest.SessionId;
				add["id"] = License["id"];
				// The service returns the updated record; an empty id means it did not process the
				// request.
				Ini ini = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "CancelCancellation", add);
				if (ini["id"] == string.Empty)
				{
					MessageBox.Show("Der Server hat die Anfrage nicht verarbeitet.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				License.AsString = ini.AsString;
				// Assigning License to itself runs the setter again, which copies the record and
				// refreshes every control, including the contract labels.
				License = License; // anstoßen
				MessageBox.Show("Die Kündigung der Lizenz wurde abgebrochen.", "Kündigung abgebrochen", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Ausnahmefehler (beim Abbrechen der Kündigung)", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Lizenz aktualisieren.
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void BRefreshContract_Click(object sender, EventArgs e)
		{
			try
			{
				Ini add = new Ini();
				add["sid"] = WebserviceRequest.SessionId;
				add["id"] = License["id"];
				// Same flow as withdrawing a cancellation, but with the contract update call.
				Ini ini = WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("pdfmailerlicense"), "UpdateContract", add);
				if (ini["id"] == string.Empty)
				{
					MessageBox.Show("Der Server hat die Anfrage nicht verarbeitet.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				License.AsString = ini.AsString;
				License = License; // anstoßen
				MessageBox.Show("Die Vertragsdaten der Lizenz wurden aktualisiert.", "Lizenz aktualisiert", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Ausnahmefehler (beim Aktualisieren des Vertrags)", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Option für Sign-Modul geändert.
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IHaveSign_CheckedChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Option für Sign-Benutzeranzahl geändert.
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IHaveSignCount_CheckedChanged(object sender, EventArgs e) => SetButtons();

		/// <summary>
		/// Option für Archiv-Benutzeranzahl geändert.
		/// </summary>
		/// <param name="sender">Aufrufendes Steuerelement</param>
		/// <param name="e">Ereignisparameter</param>
		private void IHaveArchiveUserCount_CheckedChanged(object sender, EventArgs e) => SetButtons();


        /// <summary>
        /// Daten laden ...
        /// </summary>
        /// <param name="sender">Aufrufendes Steuerelement</param>
        /// <param name="e">Ereignisparameter</param>
        private void PdfmailerLicenseDialog_Load(object sender, EventArgs e)
        {
            // Runs once the form is loaded, so the initial states and errors are computed even
            // when no control event has fired.
            SetButtons();
        }

		#endregion
    }

}
