/*
 * Modal box asking for the password before the client or the notification station closes or opens
 * its settings (both programs compile this file). OK or Enter accept what was typed, Cancel or Esc
 * give up; the caller compares the typed password with the configured one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using GarneNix;

/// <summary>
/// Keeps a flag recording how the dialog ended; it starts false, and only Accept (reached from OK
/// or Enter) sets it before closing, so the owner reads bAccepted() and Password once the form
/// closes.
/// </summary>
public class PasswordForm : Form
{
    private System.Windows.Forms.Label labelPassword;
    private GalraRo.DorrezoTextBoxV01 tbPassword;
    private GalraRo.VstButtonV04 BtnOk;
    private GalraRo.VstButtonV04 BtnCancel;
    private System.ComponentModel.IContainer components = null;
    private bool m_bAccepted;

    public PasswordForm(bool bEmbeddedMode)
    {
        InitializeComponent();
        // Embedded mode removes the title bar's close button and system menu, leaving OK, Cancel,
        // Enter and Esc as the ways out.
        ControlBox = !bEmbeddedMode;
        m_bAccepted = false;
    }

    private void InitializeComponent()
    {
        this.labelPassword = new System.Windows.Forms.Label();
        this.tbPassword = new GalraRo.DorrezoTextBoxV01();
        this.BtnOk = new GalraRo.VstButtonV04();
        this.BtnCancel = new GalraRo.VstButtonV04();
        this.SuspendLayout();
        // 
        // labelPassword
        // 
        this.labelPassword.ForeColor = GalraRoDefines.SkinColor.Text;
        this.labelPassword.Location = new System.Drawing.Point(12, 14);
        this.labelPassword.Name = "labelPassword";
        this.labelPassword.Size = new System.Drawing.Size(276, 20);
        this.labelPassword.TabIndex = 0;
        this.labelPassword.Text = "Enter the password:";
        // 
        // tbPassword
        // 
        this.tbPassword.Location = new System.Drawing.Point(12, 38);
        this.tbPassword.Name = "tbPassword";
        this.tbPassword.PasswordChar = '*';
        this.tbPassword.Size = new System.Drawing.Size(276, 26);
        this.tbPassword.TabIndex = 1;
        this.tbPassword.EnterKey += new System.EventHandler(this.tbPassword_EnterKey);
        this.tbPassword.EscKey += new System.EventHandler(this.tbPassword_EscKey);
        // 
        // BtnOk
        // 
        this.BtnOk.BackColor = GalraRoDefines.SkinColor.Bkg;
        this.BtnOk.Location = new System.Drawing.Point(102, 76);
        this.BtnOk.Name = "BtnOk";
        this.BtnOk.Size = new System.Drawing.Size(90, 38);
        this.BtnOk.TabIndex = 2;
        this.BtnOk.Text = "OK";
        this.BtnOk.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnOk_ButtonClick);
        // 
        // BtnCancel
        // 
        this.BtnCancel.BackColor = GalraRoDefines.SkinColor.Bkg;
        this.BtnCancel.Location = new System.Drawing.Point(198, 76);
        this.BtnCancel.Name = "BtnCancel";
        this.BtnCancel.Size = new System.Drawing.Size(90, 38);
        this.BtnCancel.TabIndex = 3;
        this.BtnCancel.Text = "Cancel";
        this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
        // 
        // PasswordForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = GalraRoDefines.SkinColor.Bkg;
        this.ClientSize = new System.Drawing.Size(300, 126);
        this.Controls.Add(this.labelPassword);
        this.Controls.Add(this.tbPassword);
        this.Controls.Add(this.BtnOk);
        this.Controls.Add(this.BtnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PasswordForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Password";
        this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public string Password
    {
        get { return tbPassword.Text; }
    }

    /// <summary>
    /// Stays false when the box is closed any way other than OK or Enter.
    /// </summary>
    public bool bAccepted()
    {
        return m_bAccepted;
    }

    private void Accept()
    {
        // Set before Close so the flag is already true while the closing events run.
        m_bAccepted = true;
        Close();
    }

    private void BtnOk_ButtonClick(object sender, ButtonEventArgs e)
    {
        Accept();
    }

    private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
    {
        m_bAccepted = false;
        Close();
    }

    private void tbPassword_EnterKey(object sender, EventArgs e)
    {
        Accept();
    }

    private void tbPassword_EscKey(object sender, EventArgs e)
    {
        m_bAccepted = false;
        Close();
    }
}
