/*
 * Drives the password change panel by typing into its three text boxes and clicking Accept. A
 * confirmation that differs from the new password brings up a message box and raises no
 * ButtonAccept. A matching one raises ButtonAccept and makes the new password readable from
 * NewPassword.
 */
using System;
using DialogInterface;
using GalraRo;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The password change panel.
    /// </summary>
    public class PasswordDlgTests
    {
        /// <summary>
        /// Sets the text of the old, new and confirm boxes directly, as a user's typing would leave
        /// them.
        /// </summary>
        private static void Type(PasswordDlg oDlg, string sOld, string sNew, string sConfirm)
        {
            DialogInput.Find<VstTextBoxV01>(oDlg, "tbOldPassword").Text = sOld;
            DialogInput.Find<VstTextBoxV01>(oDlg, "tbNewPassword").Text = sNew;
            DialogInput.Find<VstTextBoxV01>(oDlg, "tbConfirmPassword").Text = sConfirm;
        }

        [Fact]
        public void MismatchedConfirmationIsRefusedAndAMatchingOneAccepted()
        {
            using (PasswordDlg oDlg = new PasswordDlg())
            {
                oDlg.OldPassword = "1111";
                int nAccepted = 0;
                oDlg.ButtonAccept += (s, e) => nAccepted++;

                // "abce" differs from "abcd" only in its last character, so only the confirmation
                // is wrong.
                Type(oDlg, "1111", "abcd", "abce");
                Assert.True(DialogInput.AnswerMessageBox(() => DialogInput.Click(oDlg, "BtnAccept")));
                Assert.Equal(0, nAccepted);

                Type(oDlg, "1111", "abcd", "abcd");
                DialogInput.Click(oDlg, "BtnAccept");
                Assert.Equal(1, nAccepted);
                Assert.Equal("abcd", oDlg.NewPassword);
            }
        }
    }
}
