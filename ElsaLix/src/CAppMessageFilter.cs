/*
 * Watches application-wide input for either the main form or the open form, whichever Initialize
 * received, and drives two behaviours from a one-second timer. One is an idle logoff after a
 * minute without input; the other hides the secret section five minutes after the secret string
 * switched it on. Callbacks into the forms go through their public delegates, mostly via Invoke.
 * Dispose must be called to detach the filter from the application and free the native string
 * buffer.
 */
#nullable disable
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ElsaLix;

internal partial class CAppMessageFilter : IMessageFilter, IDisposable
{
  protected MainForm m_pMainForm;
  protected PlayerOpenForm m_pPlayerOpenForm;
  protected Timer Clock;
  protected uint m_nSecretStringTime;
  protected bool m_bSecretStringTyped;
  protected uint m_nLastUserInputTime;
  protected unsafe sbyte* m_oSecretString;
  protected bool m_bInConfigDialog;

  /// <summary>
  /// Allocates an 8-byte native buffer for m_oSecretString and writes a terminating zero so it
  /// starts as an empty string; Dispose frees it.
  /// </summary>
  public unsafe CAppMessageFilter()
  {
    this.m_nLastUserInputTime = Module1.GetTickCount();
    void* numPtr = Module1.ntdll_malloc(8UL);
    this.m_oSecretString = (sbyte*) numPtr;
    *(sbyte*) numPtr = (sbyte) 0;
    this.m_bSecretStringTyped = false;
    this.m_nSecretStringTime = 0U;
    this.m_bInConfigDialog = false;
    this.m_pMainForm = (MainForm) null;
    this.m_pPlayerOpenForm = (PlayerOpenForm) null;
  }

  /// <summary>
  /// Unlike the MainForm overload, this one creates the timer without calling Start, so Timer_Tick
  /// does not fire until something starts Clock; m_pMainForm also stays null, so neither timer
  /// action has a form to invoke.
  /// </summary>
  public void Initialize(PlayerOpenForm pPlayerOpenForm)
  {
    this.m_pPlayerOpenForm = pPlayerOpenForm;
    this.m_nLastUserInputTime = Module1.GetTickCount();
    Application.AddMessageFilter((IMessageFilter) this);
    Timer timer = new Timer();
    this.Clock = timer;
    timer.Interval = 1000;
    this.Clock.Tick += new EventHandler(this.Timer_Tick);
    GC.KeepAlive((object) this);
  }

  public void Initialize(MainForm pMainForm)
  {
    this.m_pMainForm = pMainForm;
    this.m_nLastUserInputTime = Module1.GetTickCount();
    Application.AddMessageFilter((IMessageFilter) this);
    Timer timer = new Timer();
    this.Clock = timer;
    timer.Interval = 1000;
    this.Clock.Start();
    this.Clock.Tick += new EventHandler(this.Timer_Tick);
    GC.KeepAlive((object) this);
  }

  public void SetInConfigDialog([MarshalAs(UnmanagedType.U1)] bool bInConfig)
  {
    this.m_bInConfigDialog = bInConfig;
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      // Requires a prior Initialize call, which is the only place Clock is created.
      this.Clock.Tick -= new EventHandler(this.Timer_Tick);
      this.Clock.Dispose();
      Application.RemoveMessageFilter((IMessageFilter) this);
      Module1.strdel((void*) this.m_oSecretString);
      GC.KeepAlive((object) this);
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }

  protected void Timer_Tick(object sender, EventArgs e)
  {
    object clock = (object) this.Clock;
    if (sender == clock)
    {
      // The uint subtraction stays correct across the tick counter's wraparound: a last value of
      // 4294967000 and a current value of 704 give an elapsed value of 1000.
      uint tickCount = Module1.GetTickCount();
      MainForm mainForm;
      if (tickCount - this.m_nLastUserInputTime >= 60000U)
      {
        MainForm pMainForm = this.m_pMainForm;
        pMainForm?.Invoke((Delegate) pMainForm.AutoLogoffDelegate);
        // Resetting the stamp makes the logoff delegate fire once per further minute of idleness
        // rather than on every one-second tick.
        this.m_nLastUserInputTime = tickCount;
      }
      // Applies only while the toggle is on; clearing the flag first means the hide delegate runs
      // once per activation.
      if (this.m_bSecretStringTyped && tickCount - this.m_nSecretStringTime >= 300000U)
      {
        this.m_bSecretStringTyped = false;
        mainForm = this.m_pMainForm;
        mainForm?.Invoke((Delegate) mainForm.HideSecretStuffDelegate);
      }
    }
    GC.KeepAlive((object) this);
  }

  protected void SecretStringTyped()
  {
    MainForm pMainForm = this.m_pMainForm;
    pMainForm?.Invoke((Delegate) pMainForm.SecretStringTypedDelegate);
    PlayerOpenForm pPlayerOpenForm = this.m_pPlayerOpenForm;
    pPlayerOpenForm?.Invoke((Delegate) pPlayerOpenForm.SecretStringTypedDelegate);
    this.m_nSecretStringTime = Module1.GetTickCount();
    // Each typed sequence flips the flag, so typing it a second time turns it back off before the
    // five-minute timeout.
    this.m_bSecretStringTyped = !this.m_bSecretStringTyped;
  }

  protected void EscKeyTyped()
  {
    MainForm pMainForm = this.m_pMainForm;
    pMainForm?.Invoke((Delegate) pMainForm.EscKeyTypedDelegate);
    GC.KeepAlive((object) this);
  }

  protected void MouseWheelScrolled(int nDelta)
  {
    MainForm pMainForm = this.m_pMainForm;
    // Calls the delegate directly rather than through Invoke, so it runs on the filter's calling
    // thread.
    pMainForm?.MouseWheelScrolledDelegate(nDelta);
    GC.KeepAlive((object) this);
  }
}
