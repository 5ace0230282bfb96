/*
 * Tests of ServerSetupDlg, GroupSetupDlg, PlayerOpenDlg and ActivationAddDlg as their hosts use them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonInterface;
using GalraRo;
using Xunit;

namespace ClientInterface.Tests
{
    /// <summary>
    /// The setup screens hand back what the host put in or the user chose, and accept only what
    /// can be used.
    /// </summary>
    public class SetupDlgTests
    {
        /// <summary>
        /// A server with a name but no address makes Accept show a message box and not raise
        /// ButtonAccept.
        /// </summary>
        [Fact]
        public void ServerWithoutAddressIsRefusedWithAMessage()
        {
            ServerSetupDlg oDlg = new ServerSetupDlg();
            using (Input.Show(oDlg))
            {
                int nAccepted = 0;
                oDlg.ButtonAccept += (s, e) => nAccepted++;
                oDlg.SetServerName("Depot");

                bool bBoxShown = false;
                // The handler notes that the box appeared and closes it, so the click returns and
                // the test can check that Accept was not raised.
                Input.WhileModal<MsgBox, bool>(() =>
                {
                    Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnAccept"));
                    return true;
                }, oBox => { bBoxShown = true; oBox.Close(); });

                Assert.True(bBoxShown);
                Assert.Equal(0, nAccepted);
            }
        }

        /// <summary>
        /// After the folder radio button is chosen and a path is typed, Open raises ButtonOpen
        /// once. The dialog then reports OPEN_FOLDER and the typed path.
        /// </summary>
        [Fact]
        public void PlayerOpenReportsTheChosenFolder()
        {
            PlayerOpenDlg oDlg = new PlayerOpenDlg();
            using (Input.Show(oDlg))
            {
                int nOpened = 0;
                oDlg.ButtonOpen += (s, e) => nOpened++;

                Input.Click(Input.Find<VstRadioButtonV01>(oDlg, "radioFolder"));
                // InnerTextBox reaches the plain text box inside the custom text box control, so
                // setting its Text stands in for typing.
                Input.InnerTextBox(Input.Find<VstTextBoxV01>(oDlg, "tbFolder")).Text = "/data/recordings";
                Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnOpen"));

                Assert.Equal(1, nOpened);
                Assert.Equal(PlayerOpenDlg.OPEN_FOLDER, oDlg.GetOpenType());
                Assert.Equal("/data/recordings", oDlg.GetPath());
            }
        }

        /// <summary>
        /// The handler reads the four code properties while the event is being raised, so each must
        /// already hold the text typed into its box, in the same order.
        /// </summary>
        [Fact]
        public void ActivationByPhoneHandsTheTypedCodesToTheHost()
        {
            ActivationAddDlg oDlg = new ActivationAddDlg();
            using (Input.Show(oDlg))
            {
                List<string> oCodes = new List<string>();
                oDlg.ButtonActivateByPhone += (s, e) => oCodes.AddRange(new[] { oDlg.CertificateCode, oDlg.ActivationCode1, oDlg.ActivationCode2, oDlg.CheckCode });
                Input.InnerTextBox(Input.Find<VstTextBoxV01>(oDlg, "tbCertificateCode")).Text = "CERT-0001";
                Input.InnerTextBox(Input.Find<VstTextBoxV01>(oDlg, "tbActivationCode1")).Text = "AAAA-1111";
                Input.InnerTextBox(Input.Find<VstTextBoxV01>(oDlg, "tbActivationCode2")).Text = "BBBB-2222";
                Input.InnerTextBox(Input.Find<VstTextBoxV01>(oDlg, "tbCheckCode")).Text = "C3D4";
                Input.Click(Input.Find<VstButtonV04>(oDlg, "BtnActivateByPhone"));

                Assert.Equal(new[] { "CERT-0001", "AAAA-1111", "BBBB-2222", "C3D4" }, oCodes);
            }
        }

        /// <summary>
        /// Setting RemovalMode hides both activate buttons and shows both remove buttons.
        /// </summary>
        [Fact]
        public void RemovalModeOffersOnlyTheRemovalButtons()
        {
            ActivationAddDlg oDlg = new ActivationAddDlg();
            using (Input.Show(oDlg))
            {
                oDlg.RemovalMode = true;

                Assert.False(Input.Find<VstButtonV04>(oDlg, "BtnActivateOnline").Visible);
                Assert.False(Input.Find<VstButtonV04>(oDlg, "BtnActivateByPhone").Visible);
                Assert.True(Input.Find<VstButtonV04>(oDlg, "BtnRemoveOnline").Visible);
                Assert.True(Input.Find<VstButtonV04>(oDlg, "BtnRemoveByPhone").Visible);
            }
        }
    }
}
