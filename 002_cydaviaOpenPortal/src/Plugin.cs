/*
 * Exposes the plugin version from resources and a static event that any code can raise with a name
 * and a data object.
 */
using System;
using System.Windows.Forms;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
{
    public static class Plugin
    {

      public static string VERSION {
        get { return OpenPortal.Properties.Resources.VERSION; }
        }

      public delegate void PluginEvent_Delegate(string name, object data);
      public static event PluginEvent_Delegate PluginEvent;
      public static void OnPluginEvent(String name, object data) { 
        // Raising the event with no subscribers does nothing.
        if (PluginEvent != null) PluginEvent(name, data); }
        
    }
}
