/*
 * Gives typed access to the licensing plugin's embedded version text and images. One
 * ResourceManager for "cydavia.PdfmailerLicensing.Properties.Resources" is created on first use
 * and shared by every property. Each property looks its entry up by name on every read, and a name
 * with no entry gives null.
 */
namespace cydavia.PdfmailerLicensing.Properties {
    /// <summary>
    ///   The plugin's images and version, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources {
        /// <summary>
        /// Holds the shared manager; it stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only when none exists yet and is reused on every later
                // read.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("cydavia.PdfmailerLicensing.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// VERSION is read with GetString, which throws if the entry exists but is not a string.
        /// </summary>
        internal static string VERSION => ResourceManager.GetString("VERSION");
        /// <summary>
        /// Each image read asks the manager again and casts the result, so an entry that is not a
        /// Bitmap throws.
        /// </summary>
        internal static System.Drawing.Bitmap certificate => (System.Drawing.Bitmap)ResourceManager.GetObject("certificate");
        internal static System.Drawing.Bitmap certificate_view => (System.Drawing.Bitmap)ResourceManager.GetObject("certificate_view");
        internal static System.Drawing.Bitmap refresh => (System.Drawing.Bitmap)ResourceManager.GetObject("refresh");
        internal static System.Drawing.Bitmap add => (System.Drawing.Bitmap)ResourceManager.GetObject("add");
        internal static System.Drawing.Bitmap edit => (System.Drawing.Bitmap)ResourceManager.GetObject("edit");
        internal static System.Drawing.Bitmap delete => (System.Drawing.Bitmap)ResourceManager.GetObject("delete");
        internal static System.Drawing.Bitmap lock_preferences => (System.Drawing.Bitmap)ResourceManager.GetObject("lock_preferences");
        internal static System.Drawing.Bitmap lock_open => (System.Drawing.Bitmap)ResourceManager.GetObject("lock_open");
        /// <summary>
        /// The leading underscore keeps the property name clear of the C# keyword lock, while the
        /// entry it reads is still named "lock".
        /// </summary>
        internal static System.Drawing.Bitmap _lock => (System.Drawing.Bitmap)ResourceManager.GetObject("lock");
        internal static System.Drawing.Bitmap table => (System.Drawing.Bitmap)ResourceManager.GetObject("table");
        internal static System.Drawing.Bitmap forbidden => (System.Drawing.Bitmap)ResourceManager.GetObject("forbidden");
        internal static System.Drawing.Bitmap help => (System.Drawing.Bitmap)ResourceManager.GetObject("help");
        internal static System.Drawing.Bitmap check => (System.Drawing.Bitmap)ResourceManager.GetObject("check");
        internal static System.Drawing.Bitmap home => (System.Drawing.Bitmap)ResourceManager.GetObject("home");
        internal static System.Drawing.Bitmap server => (System.Drawing.Bitmap)ResourceManager.GetObject("server");
        internal static System.Drawing.Bitmap user1 => (System.Drawing.Bitmap)ResourceManager.GetObject("user1");
    }
}
