/*
 * Gives typed access to the plugin's embedded version text and images through one ResourceManager
 * for "cydavia.Briefportal.Properties.Resources", created on first use. Each property looks its
 * entry up by name on every read, and a name with no entry gives null.
 */
namespace cydavia.Briefportal.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("cydavia.Briefportal.Properties.Resources", typeof(Resources).Assembly);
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
        internal static System.Drawing.Bitmap server_network => (System.Drawing.Bitmap)ResourceManager.GetObject("server_network");
        internal static System.Drawing.Bitmap refresh => (System.Drawing.Bitmap)ResourceManager.GetObject("refresh");
        internal static System.Drawing.Bitmap add => (System.Drawing.Bitmap)ResourceManager.GetObject("add");
        internal static System.Drawing.Bitmap edit => (System.Drawing.Bitmap)ResourceManager.GetObject("edit");
        internal static System.Drawing.Bitmap media_play_green => (System.Drawing.Bitmap)ResourceManager.GetObject("media_play_green");
        internal static System.Drawing.Bitmap gear => (System.Drawing.Bitmap)ResourceManager.GetObject("gear");
        internal static System.Drawing.Bitmap application_server_run => (System.Drawing.Bitmap)ResourceManager.GetObject("application_server_run");
        internal static System.Drawing.Bitmap putty => (System.Drawing.Bitmap)ResourceManager.GetObject("putty");
        internal static System.Drawing.Bitmap bug_yellow => (System.Drawing.Bitmap)ResourceManager.GetObject("bug_yellow");
        internal static System.Drawing.Bitmap delete => (System.Drawing.Bitmap)ResourceManager.GetObject("delete");
    }
}
