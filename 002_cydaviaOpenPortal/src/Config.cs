using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using cydavia.WebserviceCaller;

namespace cydavia.OpenPortal
  {
  /// <summary>
  /// Global oplib configuration
  /// </summary>
  public static class Config
    {
    #region static members
    private static WindowsIni _Current = null;

    private static string FileName = null;
    public static bool Error { get; private set; } = false;
    #endregion






    static Config()
      {
      // The settings file lives beside the entry executable, not in a per-user folder.
      Config.FileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Assembly.GetEntryAssembly().Location)), "oplib.ini");
      }

    public static WindowsIni Current
      {
      get
        {
        if (Config._Current != null)
          return Config._Current;
        try
          {
          // A missing file yields an empty configuration; a read failure sets Error, warns the
          // user and also continues with an empty one, so callers always get an object.
          Config._Current = new WindowsIni(System.IO.File.Exists(Config.FileName) ? System.IO.File.ReadAllText(Config.FileName) : "");
          return Config._Current;
          }
        catch (Exception E)
          {
          Config.Error = true;
          Config._Current = new WindowsIni();
          MessageBox.Show(E.Message, "Error loading configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return Config._Current;
          }
        }
      }


    public static bool Save()
      {
      // Skips writing when nothing was loaded, when loading failed (the file keeps its settings),
      // or when the configuration is empty and no file exists yet, so an empty file is never created.
      if (Config._Current == null || Config.Error || Config._Current.Count < 1 && !System.IO.File.Exists(Config.FileName))
        return true;
      try
        {
        System.IO.File.WriteAllText(Config.FileName, Config._Current.AsString);
        return true;
        }
      catch (Exception E)
        {
        MessageBox.Show(E.Message, "Failed to save configuration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
        }
      }
    }
  }
