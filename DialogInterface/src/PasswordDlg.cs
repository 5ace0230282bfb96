/*
 * Password change panel: the current password, the new one and its confirmation under a
 * description line. The host gives the password in force (OldPassword) and reads the new one
 * (NewPassword) once ButtonAccept is raised. Accept is refused with a message while the current
 * password typed differs from OldPassword, or the new password differs from its confirmation;
 * Cancel only raises ButtonCancel. Captions come from Password.ini.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// The expected password is held only in a field, while the new one is held in the text boxes.
    /// The host therefore sets OldPassword before showing the panel and reads NewPassword from its
    /// ButtonAccept handler.
    /// </summary>
    public class PasswordDlg : UserControl
    {
        /// <summary>
        /// Stays unset until LoadOemSkin succeeds, and only that method uses it.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();
        private string m_sOldPassword = "";
        private bool m_bEmbeddedMode = true;

        /// <summary>
        /// These built-in message texts are kept when LoadOemSkin is not called or its path setup
        /// fails; the ini reads fall back to the same strings.
        /// </summary>
        private string m_sOemMsgWrongPassword1 = "Invalid Password";
        private string m_sOemMsgWrongPassword2 = "The current password is not correct.";
        private string m_sOemMsgPasswordMismatch1 = "Invalid Password";
        private string m_sOemMsgPasswordMismatch2 = "The 2 passwords are not the same.";

        private IContainer components = null;
        private VstLabelV02 lbDescription;
        private VstLabelV02 lbOldPassword;
        private VstTextBoxV01 tbOldPassword;
        private VstLabelV02 lbNewPassword;
        private VstTextBoxV01 tbNewPassword;
        private VstLabelV02 lbConfirmPassword;
        private VstTextBoxV01 tbConfirmPassword;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;

        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (ButtonAccept != null)
                ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null)
                ButtonCancel(this, e);
        }

        public PasswordDlg()
        {
            InitializeComponent();
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public string Description
        {
            get { return lbDescription.Text; }
            set { lbDescription.Text = value; }
        }

        /// <summary>
        /// The password in force, which the user must type as the current password.
        /// </summary>
        public string OldPassword
        {
            get { return m_sOldPassword; }
            // A null value is stored as "", so the comparison in BtnAccept_ButtonClick is never
            // made against null.
            set { m_sOldPassword = (value == null) ? "" : value; }
        }

        /// <summary>
        /// The new password; setting it fills the confirmation too.
        /// </summary>
        public string NewPassword
        {
            get { return tbNewPassword.Text; }
            // The chained assignment puts the same value in both boxes, so the mismatch check
            // passes until the user edits one of them.
            set { tbNewPassword.Text = tbConfirmPassword.Text = value; }
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed to int for MsgBox; the handlers in this class ignore the returned
            // value.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // The folder is oPath + "\Captions\" + sLang + "\", so sLang "en" gives
            // ...\Captions\en\Password.ini. On a false result nothing here changes.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Password.ini"))
            {
                // Receives the panel's controls, whose Tag values (LB_OLD_PASSWORD, BTN_ACCEPT and
                // so on) are set in InitializeComponent.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
                m_sOemMsgWrongPassword1 = m_oIniFile.Read("MESSAGES", "MSG_WRONG_PASSWORD1", "Invalid Password");
                m_sOemMsgWrongPassword2 = m_oIniFile.Read("MESSAGES", "MSG_WRONG_PASSWORD2", "The current password is not correct.");
                m_sOemMsgPasswordMismatch1 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH1", "Invalid Password");
                m_sOemMsgPasswordMismatch2 = m_oIniFile.Read("MESSAGES", "MSG_PASSWORD_MISMATCH2", "The 2 passwords are not the same.");
            }
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            // String != is ordinal and case-sensitive. The current password is checked first, so
            // when both checks would fail only the wrong-password message appears. Each return
            // keeps ButtonAccept from being raised.
            if (tbOldPassword.Text != m_sOldPassword)
            {
                ShowMessageBox(m_sOemMsgWrongPassword1, m_sOemMsgWrongPassword2, 2);
                return;
            }
            // Two empty boxes are equal, so an empty new password with an empty confirmation is
            // accepted.
            if (tbNewPassword.Text != tbConfirmPassword.Text)
            {
                ShowMessageBox(m_sOemMsgPasswordMismatch1, m_sOemMsgPasswordMismatch2, 2);
                return;
            }
            OnButtonAccept(new EventArgs());
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Cancel does no checks and leaves the boxes as they are.
            OnButtonCancel(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            // Only the labels are created with components as their container; the text boxes and
            // buttons sit in Controls and go with base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// All three boxes mask input with PasswordChar and cap it at 254 characters. TabIndex runs
        /// 0 to 8 in the order the fields appear.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbDescription = new GalraRo.VstLabelV02(this.components);
            this.lbOldPassword = new GalraRo.VstLabelV02(this.components);
            this.tbOldPassword = new GalraRo.VstTextBoxV01();
            this.lbNewPassword = new GalraRo.VstLabelV02(this.components);
            this.tbNewPassword = new GalraRo.VstTextBoxV01();
            this.lbConfirmPassword = new GalraRo.VstLabelV02(this.components);
            this.tbConfirmPassword = new GalraRo.VstTextBoxV01();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbDescription
            // 
            this.lbDescription.Location = new System.Drawing.Point(12, 10);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(373, 22);
            this.lbDescription.TabIndex = 0;
            this.lbDescription.Text = "Change the password";
            // 
            // lbOldPassword
            // 
            this.lbOldPassword.Location = new System.Drawing.Point(12, 48);
            this.lbOldPassword.Name = "lbOldPassword";
            this.lbOldPassword.Size = new System.Drawing.Size(150, 22);
            this.lbOldPassword.TabIndex = 1;
            this.lbOldPassword.Tag = "LB_OLD_PASSWORD";
            this.lbOldPassword.Text = "Current Password:";
            // 
            // tbOldPassword
            // 
            this.tbOldPassword.Location = new System.Drawing.Point(170, 45);
            this.tbOldPassword.MaxLength = 254;
            this.tbOldPassword.Name = "tbOldPassword";
            this.tbOldPassword.PasswordChar = '●';
            this.tbOldPassword.Size = new System.Drawing.Size(215, 24);
            this.tbOldPassword.TabIndex = 2;
            // 
            // lbNewPassword
            // 
            this.lbNewPassword.Location = new System.Drawing.Point(12, 83);
            this.lbNewPassword.Name = "lbNewPassword";
            this.lbNewPassword.Size = new System.Drawing.Size(150, 22);
            this.lbNewPassword.TabIndex = 3;
            this.lbNewPassword.Tag = "LB_NEW_PASSWORD";
            this.lbNewPassword.Text = "New Password:";
            // 
            // tbNewPassword
            // 
            this.tbNewPassword.Location = new System.Drawing.Point(170, 80);
            this.tbNewPassword.MaxLength = 254;
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.PasswordChar = '●';
            this.tbNewPassword.Size = new System.Drawing.Size(215, 24);
            this.tbNewPassword.TabIndex = 4;
            // 
            // lbConfirmPassword
            // 
            this.lbConfirmPassword.Location = new System.Drawing.Point(12, 118);
            this.lbConfirmPassword.Name = "lbConfirmPassword";
            this.lbConfirmPassword.Size = new System.Drawing.Size(150, 22);
            this.lbConfirmPassword.TabIndex = 5;
            this.lbConfirmPassword.Tag = "LB_CONFIRM_PASSWORD";
            this.lbConfirmPassword.Text = "Confirm Password:";
            // 
            // tbConfirmPassword
            // 
            this.tbConfirmPassword.Location = new System.Drawing.Point(170, 115);
            this.tbConfirmPassword.MaxLength = 254;
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.PasswordChar = '●';
            this.tbConfirmPassword.Size = new System.Drawing.Size(215, 24);
            this.tbConfirmPassword.TabIndex = 6;
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(199, 172);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 7;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(295, 172);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // PasswordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.lbOldPassword);
            this.Controls.Add(this.tbOldPassword);
            this.Controls.Add(this.lbNewPassword);
            this.Controls.Add(this.tbNewPassword);
            this.Controls.Add(this.lbConfirmPassword);
            this.Controls.Add(this.tbConfirmPassword);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "PasswordDlg";
            this.Size = new System.Drawing.Size(397, 222);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
