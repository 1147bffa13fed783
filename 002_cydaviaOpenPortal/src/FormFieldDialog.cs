/*
 * Lets the user edit one portal form field, stored as an Ini, against a table's list of fields.
 * The constructor loads the table's fields, from the caller or from the "table" web service's
 * TableFields call, fills the field picker, and then copies the given field into the controls. The
 * text-change handlers revalidate the regex and re-enable the buttons as the user types. Save
 * writes the controls back into the same Field object and clears Cancelled; the caller reads
 * Cancelled after the dialog closes. The static helpers convert input types between names and
 * numeric codes and parse delimited regex strings.
 */
using cydavia.WebserviceCaller;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace cydavia.OpenPortal
{
    public partial class FormFieldDialog : Form
    {
        /// <summary>
        /// Controls are used only after InitializeComponent has created them. A null portal is sent
        /// as id "-1". SetType runs even for a new field, so the type list always has a selection;
        /// for an unknown or empty type that selection is String.
        /// </summary>
        public FormFieldDialog(Ini field, Ini table, Ini tableFields = null, Ini portal = null) {
            Cancelled = true;
            Field = field;
            Table = table;
            Portal = portal;
            InitializeComponent();
            var iniParams = new Ini();
            iniParams["sid"] = WebserviceRequest.SessionId;
            iniParams["portal"] = Portal == null ? "-1" : Portal["id"];
            iniParams["table"] = Table["name"];
            TableFields = tableFields == null ? WebserviceRequest.SendRequestIni(WebserviceRequest.GetServiceUri("table"), "TableFields", iniParams) : tableFields;
            foreach (var v in TableFields.Values) {
                var f = new Ini(v);
                iField.Items.Add(f["field"]);
            }
            if (field["field"] != "") SetField(field);
            SetType(field["type"]);
            CheckRegex();
        }

        /// <summary>
        /// Stays true unless Save completes, so closing by Cancel, Escape or the window frame
        /// counts as cancelled.
        /// </summary>
        public bool Cancelled { get; private set; }

        public Ini Field { get; private set; }

        public Ini Table { get; private set; }

        public Ini Portal { get; private set; }

        public Ini TableFields { get; private set; }

        public bool RegexError { get; private set; }

        private void SetButtons() {
            // Save needs a field name, a label and a regex that is empty or parses. Fill
            // auto-values only needs a field name.
            bSave.Enabled = iField.Text != "" && iLabel.Text != "" && !RegexError;
            bAuto.Enabled = iField.Text != "";
        }

        private void iField_TextChanged(object sender, EventArgs e) => SetButtons();

        private void iLabel_TextChanged(object sender, EventArgs e) => SetButtons();

        private void iRegex_TextChanged(object sender, EventArgs e) => CheckRegex();

        private void bSave_Click(object sender, EventArgs e) {
            Field["field"] = iField.Text;
            Field["label"] = iLabel.Text;
            // The type is stored as its list index, so the order of iType's items must match the
            // codes in GetInputType.
            Field["type"] = iType.SelectedIndex.ToString();
            Field["rx"] = iRegex.Text;
            Field["required"] = iRequired.Checked ? "1" : "0";
            Field["readonly"] = iReadOnly.Checked ? "1" : "0";
            Field["len"] = iLen.Value.ToString();
            // Marks whether the chosen name is one of the keys in TableFields.
            Field["intable"] = TableFields.ContainsKey(iField.Text) ? "1" : "0";
            Cancelled = false;
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e) => Close();

        private void bAuto_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // A name that is a key in TableFields takes all its settings from that entry.
            // Otherwise, defaults are chosen from the selected type.
            if (TableFields.ContainsKey(iField.Text)) {
                SetField(new Ini(TableFields[iField.Text]));
            }
            else {
                switch (iType.SelectedIndex) {
                    // Boolean
                    case 0: 
                        iRegex.Text = "/^[10]?$/";
                        return;
                    // String = 1, LongText = 2, Select = 3, Navigation = 4, Caption = 5, Notice = 6, Link = 7, Password = 8, Label = 9
                    default: {
                            // Sets the length to the control's maximum, 9999999.
                            iLen.Value = iLen.Maximum;
                            if (iRequired.Checked) iRegex.Text = "/.+/";
                            break;
                        }
                }
            }
        }

        private void SetField(Ini field) {
            iField.Text = field["field"];
            iLabel.Text = field["label"];
            SetType(field["type"]);
            iRegex.Text = field["rx"];
            iRequired.Checked = field["required"] == "1";
            iReadOnly.Checked = field["readonly"] == "1";
            var len = 1;
            // A failed parse sets len to 0, not 1, so the clamp below also covers text that is not
            // a number.
            int.TryParse(field["len"], out len);
            if (len < 1) len = 1;
            iLen.Value = len;
            SetButtons();
        }

        private void SetType(string type) {
            // Accepts either a code or a name. For example, "2" becomes "LongText" and index 2.
            // "String" and any unknown name fall to the default, index 1.
            switch (GetInputTypeName(type)) {
                // Boolean = 0, String = 1, LongText = 2, Select = 3, Navigation = 4, Caption = 5, Notice = 6, Link = 7, Password = 8, Label = 9
                case "Boolean": { iType.SelectedIndex = 0; break; }
                case "LongText": { iType.SelectedIndex = 2; break; }
                case "Select": { iType.SelectedIndex = 3; break; }
                case "Navigation": { iType.SelectedIndex = 4; break; }
                case "Caption": { iType.SelectedIndex = 5; break; }
                case "Notice": { iType.SelectedIndex = 6; break; }
                case "Link": { iType.SelectedIndex = 7; break; }
                case "Password": { iType.SelectedIndex = 8; break; }
                case "Label": { iType.SelectedIndex = 9; break; }
                default: { iType.SelectedIndex = 1; break; }
            }
        }

        private void CheckRegex() {
            // An empty pattern counts as valid. Every branch ends in SetButtons, so Save follows
            // the regex state.
            if (iRegex.Text == "") {
                pRegex.Image = Properties.Resources.check;
                RegexError = false;
                SetButtons();
            }
            else if (GetRegex(iRegex.Text) == null) {
                RegexError = true;
                pRegex.Image = Properties.Resources.error;
                SetButtons();
            }
            else {
                pRegex.Image = Properties.Resources.check;
                RegexError = false;
                SetButtons();
            }
        }

        public static readonly Regex RX_NUMBER = new Regex(@"^\d+$", RegexOptions.Compiled);

        /// <summary>
        /// The first character is the delimiter. For example, "/a/b/i" splits into "", "a", "b",
        /// "i". The first and last parts are dropped and the rest is rejoined as "a/b". Anything
        /// after the final delimiter, such as "i", is discarded. Fewer than three parts, an empty
        /// string or an invalid pattern all give null.
        /// </summary>
        public static Regex GetRegex(string rx) {
            try {
                var quote = rx.Substring(0, 1);
                var tmp = rx.Split(quote.ToCharArray());
                if (tmp.Length < 3) return null;
                tmp = tmp.Skip(1).Take(tmp.Length - 2).ToArray();
                return new Regex(String.Join(quote, tmp));
            }
            catch {
                return null;
            }
        }

        public static string GetInputTypeName(string type) {
            switch (GetInputType(type)) {
                case "0": return "Boolean";
                case "1": return "String";
                case "2": return "LongText";
                case "3": return "Select";
                case "4": return "Navigation";
                case "5": return "Caption";
                case "6": return "Notice";
                case "7": return "Link";
                case "8": return "Password";
                case "9":  return "Label";
                // A numeric code outside 0 to 9, such as "12", is returned unchanged. Unknown
                // names reach this point as "1" and come back as "String".
                default: return type;
            }
        }

        public static string GetInputType(string type) {
            // Boolean = 0, String = 1, LongText = 2, Select = 3, Navigation = 4, Caption = 5, Notice = 6, Link = 7, Password = 8, Label = 9
            if (RX_NUMBER.IsMatch(type)) return type;
            else {
                switch (type) {
                    case "Boolean": { return "0"; }
                    case "LongText": { return "2"; }
                    case "Select": { return "3"; }
                    case "Navigation": { return "4"; }
                    case "Caption": { return "5"; }
                    case "Notice": { return "6"; }
                    case "Link": { return "7"; }
                    case "Password": { return "8"; }
                    case "Label": { return "9"; }
                    default: { return "1"; }
                }
            }
        }

        public static void RepairField(Ini field) {
            if (field["label"] == "") field["label"] = field["field"];
            int n = 1;
            // If the code does not parse, for example a digit string too large for an int, n
            // becomes 0 rather than keeping 1.
            Int32.TryParse(GetInputType(field["type"]), out n);
            field.SetInt("type", n);
            n = 10;
            // A missing or non-numeric length becomes 10.
            if (!Int32.TryParse(field["len"], out n)) n = 10;
            field.SetInt("len", n);
        }
    }
}
