/*
 * Runs an external program as a child process behind a form that stays out of the taskbar. Once
 * shown, the form launches the process, and a 100 ms timer polls for its exit, stores the exit
 * code as the result and closes the form. The same timer applies a delayed focus grab whenever the
 * form is activated or ForceFocus is called. A separate path holds a loaded module handle and four
 * function-pointer fields, which are cleared together in UnInitLibrary; InitLibrary gates on the
 * server version.
 */
#nullable disable
using System;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class CConfiguratorLauncher : Form
{
  protected bool m_bInitialized;
  protected bool m_bDynamicLink;
  protected bool m_bAppActivated;
  protected bool m_bStarted;
  protected string m_sServerVersion;
  protected int m_nVersionHigh;
  protected int m_nVersionMed;
  protected int m_nVersionLow;
  protected int m_nServerVersion;
  protected int m_nClientVersion;
  protected string m_sFullFileName;
  protected string m_sShortFileName;
  protected string m_sLoaderFullFileName;
  protected string m_sFullPath;
  protected string m_sInstalledPath;
  protected string m_sArguments;
  protected EErr m_nReturnValue;
  protected unsafe HINSTANCE__* m_hModule;
  protected bool m_bHealthMode;
  protected bool m_bIotMode;
  protected bool m_bDelayForceFocus;
  protected Process m_pProcess;
  protected Timer m_pTimer;

  /// <summary>
  /// Disposes the polling timer before unloading the module, and nulls it so later code sees no
  /// timer.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      try
      {
        Timer pTimer = this.m_pTimer;
        pTimer?.Dispose();
        this.m_pTimer = (Timer) null;
        this.m_pProcess?.Dispose();
        this.UnInitLibrary();
      }
      finally
      {
        base.Dispose(true);
      }
    }
    else
    {
      base.Dispose(false);
    }
  }

  public void SetInstalledPath(string sInstalledPath)
  {
    this.m_sInstalledPath = sInstalledPath;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public bool IsConfiguratorFound() => this.m_bInitialized;

  /// <summary>
  /// Only sets the flag; the focus change happens on the next TimerHandler tick, about 100 ms later
  /// at most, not immediately.
  /// </summary>
  public void ForceFocus() => this.m_bDelayForceFocus = true;

  [return: MarshalAs(UnmanagedType.U1)]
  protected bool InitLibrary()
  {
    // Starts from an unloaded state on every call, so repeated calls never keep an older module
    // handle.
    this.UnInitLibrary();
    int nServerVersion = this.m_nServerVersion;
    // Both branches of the client-version check succeed, so the result depends only on
    // m_nServerVersion: the constructor's default of 1000 returns false, while 2920 or higher
    // returns true.
    if (nServerVersion >= 2920)
    {
      if (nServerVersion != this.m_nClientVersion)
      {
        this.m_bInitialized = true;
        return true;
      }
      this.m_bInitialized = true;
      return true;
    }
    return false;
  }

  protected void TimerHandler(object sender, EventArgs e)
  {
    if (this.m_bDelayForceFocus)
    {
      // The flag is cleared before ForceFocusInternal so a single request produces one focus
      // attempt.
      this.m_bDelayForceFocus = false;
      this.ForceFocusInternal();
    }
    // Keeps polling on each tick until the child process has exited.
    if (!this.m_pProcess.HasExited)
      return;
    this.m_nReturnValue = (EErr) this.m_pProcess.ExitCode;
    this.m_pTimer.Stop();
    this.m_bStarted = false;
    this.Activate();
    // Close is queued with BeginInvoke so the form closes after this tick handler returns rather
    // than from inside it.
    this.BeginInvoke((Delegate) new MethodInvoker(this.Close));
  }

  protected void Form_Shown(object sender, EventArgs e)
  {
    if (this.ProcessLaunch())
      return;
    // A failed launch closes the form through the same deferred Close.
    this.BeginInvoke((Delegate) new MethodInvoker(this.Close));
  }

  protected unsafe void UnInitLibrary()
  {
    HINSTANCE__* mModule = this.m_hModule;
    if (mModule == null)
      return;
    // The function-pointer fields are zeroed before FreeLibrary so none still holds an address
    // inside the unloaded module; clearing m_hModule afterwards makes a second call a no-op.
    this.m_pVDLGGetDialogCount = 0L;
    this.m_pVDLGGetDialogInfo = 0L;
    this.m_pVDLGGetDllVersion = 0L;
    this.m_pVDLGShowDialog = 0L;
    Module1.FreeLibrary(mModule);
    this.m_hModule = (HINSTANCE__*) 0L;
  }

  protected static void consoleHandler(object sendingProcess, DataReceivedEventArgs outLine)
  {
  }

  protected override void WndProc(ref Message m)
  {
    int msg = m.Msg;
    IntPtr wParam;
    // For message 6 or 134 with a nonzero WParam, a delayed focus request is recorded; every
    // message still reaches base.WndProc.
    if (msg != 6)
    {
      if (msg == 134)
      {
        IntPtr intPtr = m.WParam;
        if (intPtr.ToInt64() != 0L)
          this.m_bDelayForceFocus = true;
      }
    }
    else
    {
      wParam = m.WParam;
      if (wParam.ToInt64() != 0L)
        this.m_bDelayForceFocus = true;
    }
    base.WndProc(ref m);
  }

  public unsafe CConfiguratorLauncher()
  {
    this.m_bHealthMode = false;
    this.m_bIotMode = false;
    bool flag = false;
    CConfiguratorLauncher configuratorLauncher = this;
    try
    {
      configuratorLauncher.Shown += new EventHandler(configuratorLauncher.Form_Shown);
      configuratorLauncher.m_pTimer = new Timer();
      configuratorLauncher.m_pTimer.Interval = 100;
      configuratorLauncher.m_pTimer.Tick += new EventHandler(configuratorLauncher.TimerHandler);
      configuratorLauncher.m_bStarted = false;
      // The result stays at (EErr)1 unless TimerHandler later stores the process exit code.
      configuratorLauncher.m_nReturnValue = (EErr) 1;
      configuratorLauncher.m_pProcess = new Process();
      configuratorLauncher.m_bAppActivated = false;
      configuratorLauncher.m_hModule = (HINSTANCE__*) 0L;
      configuratorLauncher.m_bInitialized = false;
      configuratorLauncher.m_bDynamicLink = false;
      configuratorLauncher.m_sServerVersion = "0.0.0";
      configuratorLauncher.m_nServerVersion = 1000;
      configuratorLauncher.m_nClientVersion = 4400;
      configuratorLauncher.m_nVersionHigh = 0;
      configuratorLauncher.m_nVersionMed = 0;
      configuratorLauncher.m_nVersionLow = 0;
      configuratorLauncher.m_sFullFileName = "";
      configuratorLauncher.m_sShortFileName = "";
      configuratorLauncher.m_sLoaderFullFileName = "";
      configuratorLauncher.m_sInstalledPath = "";
      configuratorLauncher.m_sArguments = "";
      configuratorLauncher.m_pVDLGGetDialogCount = 0L;
      configuratorLauncher.m_pVDLGGetDialogInfo = 0L;
      configuratorLauncher.m_pVDLGGetDllVersion = 0L;
      configuratorLauncher.m_pVDLGShowDialog = 0L;
      // Starting as true makes the first timer tick request focus.
      configuratorLauncher.m_bDelayForceFocus = true;
      configuratorLauncher.ShowInTaskbar = false;
      flag = true;
    }
    finally
    {
      if (!flag)
        base.Dispose(true);
    }
  }
}
