/*
 * The launch side of CConfiguratorLauncher. SetServerVersion gives it the connected server's
 * version, which InitLibrary checks (IsConfiguratorFound). Launch runs the configurator program,
 * ValroZo.exe beside the client (the installed path), with the dialog number, the connection and
 * the modes as arguments, behind this form shown modally over the caller's window, and returns
 * the program's exit code as an EErr (ERR when it could not start). Under Mono the program runs
 * through the current process's own runtime. The dialog library's entry points (m_pVDLG*) are
 * loaded by no one: the dialogs are a program here.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

public partial class CConfiguratorLauncher
{
  protected const string CONFIGURATOR_FILE_NAME = "ValroZo.exe";

  protected long m_pVDLGGetDialogCount;
  protected long m_pVDLGGetDialogInfo;
  protected long m_pVDLGGetDllVersion;
  protected long m_pVDLGShowDialog;

  /// <summary>
  /// Version number as text: 4400 gives "4.4.0".
  /// </summary>
  protected static string VersionText(int nVersion)
  {
    return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", nVersion / 1000, nVersion / 100 % 10, nVersion / 10 % 10);
  }

  /// <summary>
  /// The connected server's version as a number (4400 for 4.4.0); true when the configurator
  /// may be used with it.
  /// </summary>
  public bool SetServerVersion(int nServerVersion)
  {
    this.m_nServerVersion = nServerVersion;
    this.m_nVersionHigh = nServerVersion / 1000;
    this.m_nVersionMed = nServerVersion / 100 % 10;
    this.m_nVersionLow = nServerVersion / 10 % 10;
    this.m_sServerVersion = VersionText(nServerVersion);
    return this.InitLibrary();
  }

  public bool IsServerNewer()
  {
    return this.m_nServerVersion > this.m_nClientVersion;
  }

  public string GetServerVersion()
  {
    return this.m_sServerVersion;
  }

  public string GetClientVersion()
  {
    return VersionText(this.m_nClientVersion);
  }

  /// <summary>
  /// Runs the configurator with sArguments while this form shows modally over oOwner, and
  /// returns its exit code.
  /// </summary>
  public EErr Launch(IWin32Window oOwner, string sArguments)
  {
    this.m_sShortFileName = CONFIGURATOR_FILE_NAME;
    this.m_sFullPath = this.m_sInstalledPath;
    this.m_sFullFileName = Path.Combine(this.m_sFullPath, this.m_sShortFileName);
    this.m_sArguments = sArguments;
    this.m_nReturnValue = EErr.ERR;
    this.ShowDialog(oOwner);
    return this.m_nReturnValue;
  }

  /// <summary>
  /// Starts the configurator, with this form's handle as the owner of its dialog, and the timer
  /// that waits for its exit; false when it can't be started.
  /// </summary>
  protected bool ProcessLaunch()
  {
    if (!File.Exists(this.m_sFullFileName))
      return false;
    this.m_pProcess.Dispose();
    this.m_pProcess = new Process();
    ProcessStartInfo oStartInfo = this.m_pProcess.StartInfo;
    oStartInfo.UseShellExecute = false;
    oStartInfo.WorkingDirectory = this.m_sFullPath;
    string sArguments = this.m_sArguments + " /owner=" + this.Handle.ToInt64().ToString(CultureInfo.InvariantCulture);
    if (Type.GetType("Mono.Runtime") != null)
    {
      this.m_sLoaderFullFileName = Process.GetCurrentProcess().MainModule.FileName;
      oStartInfo.FileName = this.m_sLoaderFullFileName;
      oStartInfo.Arguments = "\"" + this.m_sFullFileName + "\" " + sArguments;
    }
    else
    {
      oStartInfo.FileName = this.m_sFullFileName;
      oStartInfo.Arguments = sArguments;
    }
    try
    {
      this.m_pProcess.Start();
    }
    catch (Win32Exception)
    {
      return false;
    }
    this.m_bStarted = true;
    this.m_pTimer.Start();
    return true;
  }

  /// <summary>
  /// Brings the configurator's window to the front while it runs.
  /// </summary>
  protected unsafe void ForceFocusInternal()
  {
    if (!this.m_bStarted || this.m_pProcess.HasExited)
      return;
    this.m_pProcess.Refresh();
    IntPtr hWnd = this.m_pProcess.MainWindowHandle;
    if (hWnd != IntPtr.Zero)
      CWinUserMethods.SetForegroundWindow((HWND__*)hWnd.ToPointer());
  }
}
