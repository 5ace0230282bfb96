/*
 * Hosts the skinned open dialog as the player's start window. The Open button routes to
 * OpenInternal and Cancel closes the form. The constructor creates a CAppMessageFilter and hands
 * it this form, so the filter can call back through SecretStringTypedDelegate. The filter and a
 * native installed-path string are owned here and released in Dispose.
 */
#nullable disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using ElsaLix;

namespace ElsaLix;

public partial class PlayerOpenForm : Form
{
  private ClientInterface.PlayerOpenDlg playerOpenDlg1;
  private IContainer components;
  private unsafe sbyte* m_pInstalledPath;
  private CAppMessageFilter m_pAppMessageFilter;
  public PlayerOpenForm.OnSecretStringTyped SecretStringTypedDelegate;
  private PlaybackForm m_pPlaybackForm;
  private bool m_bAutoOpenFile;
  private bool m_bAutoOpenFolder;
  private bool m_bAutoOpenNetwork;
  private string m_sMsgConnectionFailed1;
  private string m_sMsgConnectionFailed3;

  /// <summary>
  /// Releases the message filter, the designer components and the native path string before base
  /// disposal; the finally block makes base.Dispose run even if one of these throws.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      try
      {
        sbyte* installedPath = this.m_pInstalledPath;
        CAppMessageFilter pAppMessageFilter = this.m_pAppMessageFilter;
        ((IDisposable) pAppMessageFilter)?.Dispose();
        IContainer components = this.components;
        components?.Dispose();
  Module1.strdel((void*) installedPath);
        GC.KeepAlive((object) this);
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

  /// <summary>
  /// Called through SecretStringTypedDelegate; it does nothing until m_pPlaybackForm is set, since
  /// the constructor leaves it null.
  /// </summary>
  public void SecretStringTyped()
  {
    PlaybackForm pPlaybackForm = this.m_pPlaybackForm;
    pPlaybackForm?.ToggleSecretSection();
    GC.KeepAlive((object) this);
  }

  public PlayerOpenForm()
  {
    // flag becomes true only after every step succeeds, so a throw part-way through disposes the
    // half-built form in the finally block.
    bool flag = false;
    try
    {
      this.InitializeComponent();
      this.m_pPlaybackForm = (PlaybackForm) null;
            CAppMessageFilter pAppMessageFilter = new CAppMessageFilter();
      this.m_pAppMessageFilter = pAppMessageFilter;
      // Initialize registers the filter application-wide and stores this form, and the filter
      // later invokes the delegate assigned on the next line.
      pAppMessageFilter.Initialize(this);
      this.SecretStringTypedDelegate = new PlayerOpenForm.OnSecretStringTyped(this.SecretStringTyped);
      this.m_bAutoOpenFile = false;
      this.m_bAutoOpenFolder = false;
      this.m_bAutoOpenNetwork = false;
      flag = true;
    }
    finally
    {
      if (!flag)
      {
        base.Dispose(true);
      }
    }
  }

  private void InitializeComponent()
  {
    this.components = (IContainer) new Container();
    ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (PlayerOpenForm));
    this.playerOpenDlg1 = new ClientInterface.PlayerOpenDlg();
    ((Control) this).SuspendLayout();
    ((Control) this.playerOpenDlg1).BackColor = GalraRoDefines.SkinColor.Bkg;
    ((Control) this.playerOpenDlg1).Font = new Font("Tahoma", 9.75f);
    ((Control) this.playerOpenDlg1).Location = new Point(0, 0);
    ((Control) this.playerOpenDlg1).Margin = new Padding(3, 4, 3, 4);
    ((Control) this.playerOpenDlg1).Name = "playerOpenDlg1";
    ((Control) this.playerOpenDlg1).Size = new Size(412, 464);
    ((Control) this.playerOpenDlg1).TabIndex = 0;
    this.playerOpenDlg1.ButtonOpen += new EventHandler(this.playerOpenDlg1_ButtonOpen);
    this.playerOpenDlg1.ButtonCancel += new EventHandler(this.playerOpenDlg1_ButtonCancel);
    this.AutoScaleDimensions = new SizeF(96f, 96f);
    this.AutoScaleMode = AutoScaleMode.Dpi;
    ((Form) this).BackColor = GalraRoDefines.SkinColor.Bkg;
    ((Form) this).ClientSize = new Size(408, 467);
    ((Control) this).Controls.Add((Control) this.playerOpenDlg1);
    ((Form) this).Icon = (Icon) componentResourceManager.GetObject("VwPlayer");
    ((Form) this).MaximizeBox = false;
    ((Form) this).MinimizeBox = false;
    ((Control) this).Name = "PlayerOpenForm";
    ((Form) this).StartPosition = FormStartPosition.CenterScreen;
    ((Control) this).Text = "VideoWave OneTrack Player";
    this.FormClosed += new FormClosedEventHandler(this.PlayerOpenForm_FormClosed);
    this.Load += new EventHandler(this.PlayerOpenForm_Load);
    ((Control) this).ResumeLayout(false);
  }

  private void playerOpenDlg1_ButtonOpen(object sender, EventArgs e)
  {
    this.OpenInternal(false);
  }

  private void playerOpenDlg1_ButtonCancel(object sender, EventArgs e)
  {
    ((Form) this).Close();
  }

  private void PlayerOpenForm_FormClosed(object sender, FormClosedEventArgs e)
  {
  }

  /// <summary>
  /// UseWaitCursor is set before Cursor so child controls show the wait cursor too; HideHourglass
  /// undoes both in reverse order.
  /// </summary>
  private void ShowHourglass()
  {
    this.UseWaitCursor = true;
    this.Cursor = (Cursor) Cursors.WaitCursor;
    GC.KeepAlive((object) this);
  }

  private void HideHourglass()
  {
    this.Cursor = (Cursor) Cursors.Default;
    this.UseWaitCursor = false;
  }

  public delegate void OnSecretStringTyped();
}
