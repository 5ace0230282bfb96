/*
 * The password work of PasswordForm: the captions, the password in force into the dialog (the new
 * one starts as it), and the new password out of it, into the form's buffer and, when the form
 * was given an INI file, into the file's [Password] Password. The system form opens it when a
 * configuration file is imported: the file keeps its password there.
 */
namespace ValroZo
{
    using System;

    public partial class PasswordForm
    {
        private const string SECTION_PASSWORD = "Password";

        /// <summary>
        /// The dialog's captions (Password.ini of the English caption folder).
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            passwordDlg1.LoadOemSkin(CStandInObjects.ReadString(m_pInstalledPath), "English");
        }

        private unsafe void FillGUI()
        {
            string sOldPassword = CStandInObjects.ReadString(m_pOldPassword);
            passwordDlg1.OldPassword = sOldPassword;
            passwordDlg1.NewPassword = sOldPassword;
        }

        private unsafe void RefreshFromGUI()
        {
            Module1.bde(m_pNewPassword, 256U, passwordDlg1.NewPassword);
            string sIniFile = CStandInObjects.ReadString(m_pIniFile);
            if (sIniFile.Length > 0)
            {
                CStandInIniFile oIniFile = new CStandInIniFile(sIniFile);
                oIniFile.Write(SECTION_PASSWORD, "Password", passwordDlg1.NewPassword);
                oIniFile.Save();
            }
            GC.KeepAlive(this);
        }
    }
}
