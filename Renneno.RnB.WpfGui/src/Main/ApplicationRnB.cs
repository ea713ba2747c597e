/*
 * Starts the WPF application and provides static helpers for the rest of the GUI. On startup it
 * sets the culture, shows a three-second splash on a background thread, then creates and shows the
 * main window and asks it to open its initial view. The main window is stored as
 * Application.MainWindow, so WinMain only returns it after OpenMainWindow has run. The other
 * members wrap file dialogs, resource lookups, restart and shutdown.
 */
namespace Renneno.RnB.WpfGui.Main
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Reflection;
  using System.Resources;
  using System.Runtime.CompilerServices;
  using System.Threading;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;

  public class ApplicationRnB : Application
  {
    public static AppCultureController AppCultureController { get; private set; }

    protected override void OnStartup(StartupEventArgs e)
    {
      // With explicit shutdown, closing windows does not end the process; it ends only when
      // Shutdown is called, as in ShutDown or Restart.
      ShutdownMode = ShutdownMode.OnExplicitShutdown;
      AppCultureController = new AppCultureController();
      AppCultureController.InitAppCulture();

      OpenSplash();
      OpenMainWindow();

      WinMain.OpenInitialBeheerRamingen();
      
      base.OnStartup(e);
    }

    private static void OpenMainWindow()
    {
      WinMain = new Windows.winMain();
      WinMain.Show();
    }

    private static void OpenSplash()
    {
      var closeTime = DateTime.Now.AddSeconds(3);
      var worker = new BackgroundWorker();
      
      // Raised through the UI context captured by RunWorkerAsync, so the main window is focused on
      // its own thread once the splash has closed.
      worker.RunWorkerCompleted += (sender, args) => WinMain.Focus();

      worker.DoWork += (sender, args) =>
      {
        Thread.CurrentThread.CurrentUICulture = AppCultureController.FormattingCultureFromSetting;
        var about = new winAbout(true) { StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen, TopMost = true };
        about.Show();
        // The splash is a Windows Forms form living on the worker thread, so this loop pumps its
        // messages every 200 ms until the close time fixed before the worker started.
        while (DateTime.Now < closeTime)
        {
          System.Windows.Forms.Application.DoEvents();
          Thread.Sleep(200);
        }

        about.Close();
      };

      worker.RunWorkerAsync();
    }

    public static Windows.winMain WinMain { get { return (Windows.winMain)Current.MainWindow; } private set { Current.MainWindow = value; } }
    public static string ExePath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
    public static string BrowseDataFileOpen(string title, string filter, string initialFolder)
    {
      var openFileDialog = new Microsoft.Win32.OpenFileDialog();      
      openFileDialog.Filter = filter;
      openFileDialog.InitialDirectory = initialFolder;
      openFileDialog.Title = title;
      openFileDialog.Multiselect = false;
      // A cancelled dialog gives an empty string rather than null.
      return openFileDialog.ShowDialog() == true ? openFileDialog.FileName : string.Empty;
    }

    public static string BrowseDataFileSave(string title, string filter)
    {
      var saveFileDialog = new Microsoft.Win32.SaveFileDialog();
      saveFileDialog.Filter = filter;
      saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      saveFileDialog.Title = title;
      return saveFileDialog.ShowDialog() == true ? saveFileDialog.FileName : string.Empty;
    }

    public static ControlTemplate GetControlTemplate(string key)
    {
      // Looks only in the first merged dictionary; a missing key yields null.
      return (ControlTemplate)Current.Resources.MergedDictionaries[0][key];
    }

    public static IEnumerable<string> GetResourceFiles()
    {
      // The assembly's ".g" resources hold its compiled WPF resources; the iterator runs lazily,
      // so this only executes on first enumeration.
      var resourceManager = new ResourceManager(
          Assembly.GetExecutingAssembly().GetName().Name + ".g",  Assembly.GetExecutingAssembly());

      var resourceSet = resourceManager.GetResourceSet(global::System.Globalization.CultureInfo.CurrentCulture, true, true);
      foreach (var entry in resourceSet)
      {
        var e = (System.Collections.DictionaryEntry)entry;
        yield return e.Key.ToString();
      }
    }

    public static bool Restart()
    {
      // Restart is refused while the main window disallows closing; false tells the caller nothing
      // happened.
      if (!WinMain.AllowClosing)
      {
        MessageBox.Show(Common.MUI.AfsluitBlokkadeError, String.Concat(Common.MUI.Afsluiten, " ", Common.MUI.ApplicatieNaam), MessageBoxButton.OK, MessageBoxImage.Asterisk);
        return false;
      }

      // Launches a new instance; this one must then be shut down explicitly because of the
      // explicit shutdown mode.
      System.Windows.Forms.Application.Restart();
      Current.Shutdown();
      return true;
    }

    internal static void HandleException(Exception ex)
    {
      MessageBox.Show(ex.Message, Common.MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Error);
    }

    public static void ShutDown()
    {
      Current.Shutdown();
    }
  }
}
