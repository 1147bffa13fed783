/*
 * A modal form for editing a user's address and company data, held as an Ini of keys such as
 * ustid, company, street, zip, city, country, salutation and companytype. The static constructor
 * fetches the country list from the auth webservice once, the first time the type is used. The
 * instance constructor fills the controls from the given Ini. Every edit reruns SetButtons, which
 * rebuilds the Errors list; Ok writes the fields back into PortalData only when that list is
 * empty. Import and the static Parse accept either INI text or a pasted text export (recognised by
 * the word "steuerberechnung") and normalise country, salutation, company type and URI.
 */
using cydavia.WebserviceCaller;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace cydavia.PdfmailerLicensing
{
	public partial class PortalDataDialog : Form
	{
		/// <summary>
		/// Maps ISO code to country name, filled in name order by the static constructor.
		/// </summary>
		static readonly Dictionary<string, string> Countries = new Dictionary<string, string>();
		/// <summary>
		/// ISO codes in the same order as Countries; SetButtons and Import index it with iCountry's
		/// positions, so they assume the combo box lists countries in this order.
		/// </summary>
		static readonly List<string> CountryIso;

		/// <summary>
		/// Index 0 is a placeholder that SetButtons rejects. Indexes 3 and above are the types that
		/// require a company name. Types are stored and matched by their text, so renaming an entry
		/// breaks the match with saved data.
		/// </summary>
		static readonly List<string> CompanyTypes = new List<string>()
		{
			"Wählen Sie...",
			"Natürliche Person",
			"Einzelunternehmen",
			"Eingetragener Kaufmann",
			"Personengesellschaft",
			"Aktiengesellschaft",
			"Gesellschaft mbH",
			"Gemeinnützige Organisation",
			"Öffentliches Unternehmen"
		};

		static PortalDataDialog()
		{
			// Needs WebserviceRequest.SessionId to be set before the dialog type is first touched,
			// because it is sent as "sid".
			foreach (var country in WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("auth"), "GetCountries", new Ini(new Dictionary<string, string>
			{
				{ "sid", WebserviceRequest.SessionId }
			})).AsDictionary.OrderBy(country => country.Value))
				Countries[country.Key] = country.Value;

			CountryIso = new List<string>(Countries.Keys);
		}

		/// <summary>
		/// Rebuilt by SetButtons and read by bOk_Click to decide whether saving may proceed.
		/// </summary>
		readonly List<string> Errors = new List<string>();

		public PortalDataDialog(Ini portalData, bool onlyPrivate)
		{
			// Stays true unless Ok succeeds, so closing through Cancel or the window frame reports
			// a cancel.
			Cancelled = true;
			PortalData = portalData;

			InitializeComponent();

			iCountry.Items.AddRange((from kvp in Countries.OrderBy(kvp => kvp.Value) select new CountryElement(kvp.Key, kvp.Value)).Cast<object>().ToArray());
			iSalutation.Items.AddRange(new string[] { "Herr", "Frau" });
			iType.Items.AddRange(CompanyTypes.ToArray());

			if (portalData.ContainsKey("ustid")) iUstId.Text = portalData["ustid"];
			if (portalData.ContainsKey("company")) iCompany.Text = portalData["company"];
			if (portalData.ContainsKey("street")) iStr.Text = portalData["street"];
			if (portalData.ContainsKey("zip")) iZip.Text = portalData["zip"];
			if (portalData.ContainsKey("city")) iCity.Text = portalData["city"];
			if (portalData.ContainsKey("country"))
			{
				var index = -1;
				// The Where lambda increments index for each item it tests, so index is the
				// position of the matching item when select reads it. If no ISO matches,
				// FirstOrDefault returns 0 and the first country is selected.
				iCountry.SelectedIndex = (from country in iCountry.Items.Cast<CountryElement>().Where(country => ++index > -1 && country.ISO == portalData["country"]) select index).FirstOrDefault();
			}
			else
			{
				var index = -1;
				// Same lookup as above, defaulting to "DE" when the data has no country.
				iCountry.SelectedIndex = (from country in iCountry.Items.Cast<CountryElement>().Where(country => ++index > -1 && country.ISO == "DE") select index).FirstOrDefault();
			}
			if (portalData.ContainsKey("salutation"))
			{
				// Salutation is stored as the combo index: "1" selects the second entry and any
				// other value selects the first.
				if (portalData["salutation"] == "1")
					iSalutation.SelectedIndex = 1;
				else
					iSalutation.SelectedIndex = 0;
			}
			else
			{
				iSalutation.SelectedIndex = 0;
			}
			if (portalData.ContainsKey("title")) iTitle.Text = portalData["title"];
			if (portalData.ContainsKey("prename")) iPreName.Text = portalData["prename"];
			if (portalData.ContainsKey("name")) iName.Text = portalData["name"];
			if (portalData.ContainsKey("tel")) iPhone.Text = portalData["tel"];
			if (portalData.ContainsKey("uri")) iUri.Text = portalData["uri"];
			if (portalData.ContainsKey("companytype"))
			{
				// An unknown type gives IndexOf -1, which leaves the combo box with no selection.
				iType.SelectedIndex = PortalDataDialog.CompanyTypes.IndexOf(portalData["companytype"]);
			}
			else
			{
				iType.SelectedIndex = 0;
			}
			// Private-only mode fixes the company name to "Privat" and locks the field; Import
			// checks Enabled to keep it.
			if (onlyPrivate)
			{
				iCompany.Text = "Privat";
				iCompany.Enabled = false;
			}
			SetButtons();
			// With no stored data, the dialog tries to prefill itself from the clipboard text.
			if (PortalData.Count < 1) Import(Clipboard.GetText());
		}

		public bool Cancelled { get; private set; }
		public Ini PortalData { get; private set; }

		/// <summary>
		/// Only fills Errors with the German labels of invalid fields; it does not enable or
		/// disable anything.
		/// </summary>
		void SetButtons()
		{
			Errors.Clear();
			// A VAT ID is optional, but when given it needs at least two characters.
			if (iUstId.Text != string.Empty && iUstId.Text.Length < 2) Errors.Add("Ust.-ID-Nr.");
			if (iType.SelectedIndex > 2 && iCompany.Text == string.Empty) Errors.Add("Firmenname");
			if (iStr.Text == string.Empty) Errors.Add("Straße & Hausnummer");
			if (iZip.Text == string.Empty) Errors.Add("Postleitzahl");
			if (iCity.Text == string.Empty) Errors.Add("Ort");
			// A VAT ID longer than two characters must begin with the selected country's ISO code.
			// For example, "DE123" passes with DE selected and fails with AT selected. An ID of
			// exactly two characters skips this check.
			if (iUstId.Text != string.Empty && iUstId.Text.Length > 2 && iUstId.Text.Substring(0, 2) != CountryIso[iCountry.SelectedIndex]) Errors.Add("Land");
			if (iPreName.Text == string.Empty) Errors.Add("Vorname");
			if (iName.Text == string.Empty) Errors.Add("Name");
			if (iPhone.Text == string.Empty) Errors.Add("Telefonnummer");
			// Index 0 is the placeholder and -1 means nothing is selected; both count as missing.
			if (iType.SelectedIndex < 1) Errors.Add("Art des Unternehmens");
		}

		private void iCompany_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iStr_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iZip_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iCity_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iPreName_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iName_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iPhone_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iUri_TextChanged(object sender, EventArgs e) => SetButtons();
		private void iBranch_SelectedIndexChanged(object sender, EventArgs e) => SetButtons();

		private void bOk_Click(object sender, EventArgs e)
		{
			SetButtons();
			// Runs validation again first, because the type and text may not have changed since
			// the last event.
			if (Errors.Count > 0) MessageBox.Show("Es wurden Fehler gefunden:\n\n- " + string.Join("\n- ", Errors.ToArray()), "Speichern nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
			{
				PortalData["ustid"] = iUstId.Text;
				PortalData["company"] = iCompany.Text;
				PortalData["street"] = iStr.Text;
				PortalData["zip"] = iZip.Text;
				PortalData["city"] = iCity.Text;
				PortalData["country"] = (iCountry.SelectedItem as CountryElement).ISO;
				// Stores the index, so "0" and "1" match what the constructor and Parse expect.
				PortalData["salutation"] = iSalutation.SelectedIndex.ToString();
				PortalData["title"] = iTitle.Text;
				PortalData["prename"] = iPreName.Text;
				PortalData["name"] = iName.Text;
				PortalData["tel"] = iPhone.Text;
				PortalData["uri"] = iUri.Text;
				// Stores the type text rather than its index, which is what Validate and Parse
				// compare against.
				PortalData["companytype"] = CompanyTypes[iType.SelectedIndex];
				Cancelled = false;
				Close();
			}
		}

		/// <summary>
		/// bCancel also has DialogResult Cancel set in the designer; Cancelled keeps its initial
		/// true.
		/// </summary>
		private void BCancel_Click(object sender, EventArgs e) => Close();

		private void BImportFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// A cancelled file choice leaves the form untouched. Otherwise the whole INI file is
			// read as text.
			if (ofd.ShowDialog() == DialogResult.Cancel) return;
			Import(System.IO.File.ReadAllText(ofd.FileName));
		}

		private void BImportClipboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shows the success message even when the clipboard held nothing usable.
			Import(Clipboard.GetText());
			MessageBox.Show("Daten wurden importiert.", "Import abgeschlossen", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void Import(string data)
		{
			// Text fields are overwritten with whatever Parse returns, including empty values.
			// Choice fields change only when Parse kept their key.
			var conf = Parse(data);
			iUstId.Text = conf["ustid"];
			// A private-only dialog keeps its locked company "Privat".
			if (iCompany.Enabled) iCompany.Text = conf["company"];
			iStr.Text = conf["street"];
			iZip.Text = conf["zip"];
			iCity.Text = conf["city"];
			iTitle.Text = conf["title"];
			iPreName.Text = conf["prename"];
			iName.Text = conf["name"];
			iPhone.Text = conf["tel"];
			iUri.Text = conf["uri"];
			// Parse has already dropped unknown codes. A known code found by IndexOf gives the
			// position within CountryIso.
			if (conf.ContainsKey("country")) iCountry.SelectedIndex = CountryIso.IndexOf(conf["country"]);
			if (conf.ContainsKey("salutation")) iSalutation.SelectedIndex = conf["salutation"] == "1" ? 1 : 0;
			if (conf.ContainsKey("companytype")) iType.SelectedIndex = CompanyTypes.IndexOf(conf["companytype"]);
		}

		/// <summary>
		/// Checks a stored Ini without a form. Like SetButtons, it requires address, names, phone,
		/// a company type found in CompanyTypes, and a company name for types from index 3 upward.
		/// It does not check the VAT ID or the country.
		/// </summary>
		public static bool Validate(Ini data)
		{
			if (CompanyTypes.IndexOf(data["companytype"]) < 0) return false;
			else if (CompanyTypes.IndexOf(data["companytype"]) > 2 && data["company"] == string.Empty) return false;
			else if (data["street"] == string.Empty) return false;
			else if (data["zip"] == string.Empty) return false;
			else if (data["city"] == string.Empty) return false;
			else if (data["prename"] == string.Empty) return false;
			else if (data["name"] == string.Empty) return false;
			else if (data["tel"] == string.Empty) return false;
			else return true;
		}

		/// <summary>
		/// Plain text is parsed as INI. Export text is read with label regexes instead, starting
		/// from an empty Ini, and both paths then share the normalisation steps below.
		/// </summary>
		public static Ini Parse(string data)
		{
			var isExport = !string.IsNullOrEmpty(data) && data.ToLower().Contains("steuerberechnung");
			var conf = new Ini(string.IsNullOrEmpty(data) || isExport ? string.Empty : data);

			if (isExport)
			{
				// Each pattern spans the whole text in Singleline mode, so Replace with "$1"
				// returns just the value between a label and the label that follows it. Because
				// the leading ".+" is greedy, the last occurrence of a label wins.
				var _company = new System.Text.RegularExpressions.Regex(@"^.+Name\s+([^\s].+[^\s])\s+BIC-Swiftcode.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _street = new System.Text.RegularExpressions.Regex(@"^.+Stra.e\s+([^\s].+[^\s])\s+KK-Nummer.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				// For example, "PLZ / Ort 12345 Berlin Inhaber" gives zip "12345", and the city
				// pattern gives "Berlin".
				var _zip = new System.Text.RegularExpressions.Regex(@"^.+PLZ \/ Ort\s+(\d+).+Inhaber.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _city = new System.Text.RegularExpressions.Regex(@"^.+PLZ \/ Ort\s+\d+\s+([^\s].+[^\s])\s+Inhaber.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _title = new System.Text.RegularExpressions.Regex(@"^.+Titel\s+([^\s].+[^\s])\s+Briefanrede.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				// The first word after the contact label becomes the first name, and the rest up
				// to "ANP-Nr" becomes the surname.
				var _prename = new System.Text.RegularExpressions.Regex(@"^.+Ansprechpartner\s+([^\s]+)\s.+ANP-Nr.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _name = new System.Text.RegularExpressions.Regex(@"^.+Ansprechpartner\s+[^\s]+\s+([^\s].+[^\s])\s+ANP-Nr.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _tel = new System.Text.RegularExpressions.Regex(@"^.+Telefon\s+([^\s].+[^\s])\s+Wartungskunde.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _uri = new System.Text.RegularExpressions.Regex(@"^.+Internet-Domain\s+([^\s]+)\s.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _email = new System.Text.RegularExpressions.Regex(@"^.+E-Mail-Adresse\s+([^\s]+)\s.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _iso = new System.Text.RegularExpressions.Regex(@"^.+Land\s+([a-z]{2})\s.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				var _greeting = new System.Text.RegularExpressions.Regex(@"^.+Briefanrede\s+([^\s].+[^\s])\s.+Landesart.+$", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

				if (_company.IsMatch(data)) conf["company"] = _company.Replace(data, "$1");
				if (_street.IsMatch(data)) conf["street"] = _street.Replace(data, "$1");
				if (_zip.IsMatch(data)) conf["zip"] = _zip.Replace(data, "$1");
				if (_city.IsMatch(data)) conf["city"] = _city.Replace(data, "$1");
				if (_title.IsMatch(data)) conf["title"] = _title.Replace(data, "$1");
				if (_prename.IsMatch(data)) conf["prename"] = _prename.Replace(data, "$1");
				if (_name.IsMatch(data)) conf["name"] = _name.Replace(data, "$1");
				if (_tel.IsMatch(data)) conf["tel"] = _tel.Replace(data, "$1");
				if (_uri.IsMatch(data)) conf["uri"] = _uri.Replace(data, "$1");
				if (_email.IsMatch(data)) conf["email"] = _email.Replace(data, "$1");
				if (_iso.IsMatch(data)) conf["country"] = _iso.Replace(data, "$1");
				if (_greeting.IsMatch(data)) conf["greeting"] = _greeting.Replace(data, "$1");
			}

			// Country codes are uppercased, for example "de" to "DE", and any code not in
			// Countries is dropped.
			if (conf["country"] != string.Empty)
			{
				conf["country"] = conf["country"].ToUpper();
				if (!Countries.ContainsKey(conf["country"])) conf.Remove("country");
			}

			// A greeting is turned into a salutation only when none was given. A greeting
			// addressing "damen" or "ladies" gives "none", which the next block removes. A
			// greeting containing "frau", "miss" or "mrs" gives "1", and any other greeting gives
			// "0".
			if (conf["greeting"] != string.Empty && conf["salutation"] == string.Empty)
			{
				conf["greeting"] = conf["greeting"].ToLower();
				if (conf["greeting"].Contains("damen") || conf["greeting"].Contains("ladies")) conf["salutation"] = "none";
				if (conf["salutation"] != "none") conf["salutation"] = conf["greeting"].Contains("frau") || conf["greeting"].Contains("miss") || conf["greeting"].Contains("mrs") ? "1" : "0";
				conf.Remove("greeting");
			}

			if (conf["salutation"] != string.Empty)
			{
				// Accepts "m", "herr", "f" and "frau" in any case; any value other than "0" or "1"
				// is removed afterwards.
				if (conf["salutation"].ToLower() == "m" || conf["salutation"].ToLower() == "herr") conf["salutation"] = "0";
				if (conf["salutation"].ToLower() == "f" || conf["salutation"].ToLower() == "frau") conf["salutation"] = "1";
				if (conf["salutation"] != "0" && conf["salutation"] != "1") conf.Remove("salutation");
			}

			if (conf["companytype"] != string.Empty && !CompanyTypes.Contains(conf["companytype"])) conf.Remove("companytype");

			if (conf["uri"] != string.Empty && !conf["uri"].ToLower().StartsWith("http")) conf["uri"] = "https://" + conf["uri"];

			return conf;
		}
	}
}
