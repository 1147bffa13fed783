/*
 * Gives typed access to the management program's embedded images and texts. One ResourceManager
 * for the assembly's "cydavia.OpenPortal.Properties.Resources" resources is created on first use
 * and shared by every property. Each property looks its entry up by name on every read: the images
 * are cast from GetObject, the texts come from GetString, and a name with no entry gives null.
 */
namespace cydavia.OpenPortal.Properties {
    /// <summary>
    ///   The management program's own images and texts, read from Properties/Resources.resx.
    /// </summary>
    internal class Resources {
        /// <summary>
        /// Holds the shared manager; it stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Every property below goes through this getter, so the first read of any image or text
        /// creates the manager.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only when none exists yet and is reused on every later
                // read.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("cydavia.OpenPortal.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }
        /// <summary>
        /// Each read asks the shared manager for the entry again; the cast to Bitmap throws if the
        /// entry is of another type.
        /// </summary>
        internal static System.Drawing.Bitmap add => (System.Drawing.Bitmap)ResourceManager.GetObject("add");
        internal static System.Drawing.Bitmap check => (System.Drawing.Bitmap)ResourceManager.GetObject("check");
        internal static System.Drawing.Bitmap delete => (System.Drawing.Bitmap)ResourceManager.GetObject("delete");
        internal static System.Drawing.Bitmap edit => (System.Drawing.Bitmap)ResourceManager.GetObject("edit");
        internal static System.Drawing.Bitmap refresh => (System.Drawing.Bitmap)ResourceManager.GetObject("refresh");
        internal static System.Drawing.Bitmap home => (System.Drawing.Bitmap)ResourceManager.GetObject("home");
        /// <summary>
        /// The leading underscore keeps the property name clear of the C# keyword lock, while the
        /// entry it reads is still named "lock".
        /// </summary>
        internal static System.Drawing.Bitmap _lock => (System.Drawing.Bitmap)ResourceManager.GetObject("lock");
        internal static System.Drawing.Bitmap application_add => (System.Drawing.Bitmap)ResourceManager.GetObject("application_add");
        internal static System.Drawing.Bitmap arrow_down_blue => (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_down_blue");
        internal static System.Drawing.Bitmap arrow_left_green => (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_left_green");
        internal static System.Drawing.Bitmap arrow_up_blue => (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_up_blue");
        internal static System.Drawing.Bitmap component => (System.Drawing.Bitmap)ResourceManager.GetObject("component");
        internal static System.Drawing.Bitmap component_delete => (System.Drawing.Bitmap)ResourceManager.GetObject("component_delete");
        internal static System.Drawing.Bitmap component_new => (System.Drawing.Bitmap)ResourceManager.GetObject("component_new");
        internal static System.Drawing.Bitmap component_preferences => (System.Drawing.Bitmap)ResourceManager.GetObject("component_preferences");
        internal static System.Drawing.Bitmap components => (System.Drawing.Bitmap)ResourceManager.GetObject("components");
        internal static System.Drawing.Bitmap document => (System.Drawing.Bitmap)ResourceManager.GetObject("document");
        internal static System.Drawing.Bitmap folder_delete => (System.Drawing.Bitmap)ResourceManager.GetObject("folder_delete");
        internal static System.Drawing.Bitmap presentation => (System.Drawing.Bitmap)ResourceManager.GetObject("presentation");
        internal static System.Drawing.Bitmap table => (System.Drawing.Bitmap)ResourceManager.GetObject("table");
        internal static System.Drawing.Bitmap tables => (System.Drawing.Bitmap)ResourceManager.GetObject("tables");
        internal static System.Drawing.Bitmap user1 => (System.Drawing.Bitmap)ResourceManager.GetObject("user1");
        internal static System.Drawing.Bitmap users1 => (System.Drawing.Bitmap)ResourceManager.GetObject("users1");
        internal static System.Drawing.Bitmap view => (System.Drawing.Bitmap)ResourceManager.GetObject("view");
        internal static System.Drawing.Bitmap window_application => (System.Drawing.Bitmap)ResourceManager.GetObject("window_application");
        /// <summary>
        /// This is the icon Management_Portals shows in the plugin list.
        /// </summary>
        internal static System.Drawing.Bitmap window_earth => (System.Drawing.Bitmap)ResourceManager.GetObject("window_earth");
        /// <summary>
        /// The text entries are read with GetString, which throws if the entry exists but is not a
        /// string.
        /// </summary>
        internal static string SQL_xshd => ResourceManager.GetString("SQL_xshd");
        internal static string settingsform => ResourceManager.GetString("settingsform");
        internal static string readmecontent => ResourceManager.GetString("readmecontent");
    }
}
