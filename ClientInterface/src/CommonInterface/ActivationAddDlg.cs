/*
 * Adds or removes a licence activation. The certificate code is always shown. In activation mode
 * the left column takes the registration details for an online activation and the right column
 * shows the site code, machine ID and state code to read out by phone and takes the two
 * activation codes and the check code given back; in removal mode (RemovalMode) only the two
 * removal buttons remain. The control holds the values for its host, which sets them, reads them
 * back when a button event arrives and reports results through ShowMessageBox. Captions come from
 * Activation.ini.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace CommonInterface
{
    public partial class ActivationAddDlg : UserControl
    {
        #region DELEGATE
        public event EventHandler ButtonActivateOnline;
        protected virtual void OnButtonActivateOnline(EventArgs e)
            { if (ButtonActivateOnline != null) ButtonActivateOnline(this, e); }

        public event EventHandler ButtonActivateByPhone;
        protected virtual void OnButtonActivateByPhone(EventArgs e)
            { if (ButtonActivateByPhone != null) ButtonActivateByPhone(this, e); }

        public event EventHandler ButtonRemoveOnline;
        protected virtual void OnButtonRemoveOnline(EventArgs e)
            { if (ButtonRemoveOnline != null) ButtonRemoveOnline(this, e); }

        public event EventHandler ButtonRemoveByPhone;
        protected virtual void OnButtonRemoveByPhone(EventArgs e)
            { if (ButtonRemoveByPhone != null) ButtonRemoveByPhone(this, e); }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
            { if (ButtonCancel != null) ButtonCancel(this, e); }
        #endregion

        private CIniFileTools m_oIniFile = new CIniFileTools();
        private bool m_bEmbeddedMode = true;
        private bool m_bRemovalMode = false;
        private int m_nActivationNumber = 0;

        public ActivationAddDlg()
        {
            InitializeComponent();
            EnableControls();
        }

        #region Properties

        /// <summary>
        /// Passed to ShowMessageBox.
        /// </summary>
        [DefaultValue(true)]
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        /// <summary>
        /// True shows the removal buttons instead of the activation fields.
        /// </summary>
        [DefaultValue(false)]
        public bool RemovalMode
        {
            get { return m_bRemovalMode; }
            set { m_bRemovalMode = value; EnableControls(); }
        }

        /// <summary>
        /// Kept for the host; not shown.
        /// </summary>
        [DefaultValue(0)]
        public int ActivationNumber
        {
            get { return m_nActivationNumber; }
            set { m_nActivationNumber = value; }
        }

        public string CertificateCode { get { return tbCertificateCode.Text; } set { tbCertificateCode.Text = value; } }

        // Read out by phone (shown read-only)
        public string SiteCode { get { return tbSiteCode.Text; } set { tbSiteCode.Text = value; } }
        public string MachineID { get { return tbMachineID.Text; } set { tbMachineID.Text = value; } }
        public string StateCode { get { return tbStateCode.Text; } set { tbStateCode.Text = value; } }

        // Given back by phone
        public string ActivationCode1 { get { return tbActivationCode1.Text; } set { tbActivationCode1.Text = value; } }
        public string ActivationCode2 { get { return tbActivationCode2.Text; } set { tbActivationCode2.Text = value; } }
        public string CheckCode { get { return tbCheckCode.Text; } set { tbCheckCode.Text = value; } }

        // Registration for the online activation
        public string FirstName { get { return tbFirstName.Text; } set { tbFirstName.Text = value; } }
        public string LastName { get { return tbLastName.Text; } set { tbLastName.Text = value; } }
        public string Email { get { return tbEmail.Text; } set { tbEmail.Text = value; } }
        public string Company { get { return tbCompany.Text; } set { tbCompany.Text = value; } }
        public string PhoneNumber { get { return tbPhoneNumber.Text; } set { tbPhoneNumber.Text = value; } }
        public string Address { get { return tbAddress.Text; } set { tbAddress.Text = value; } }
        public string City { get { return tbCity.Text; } set { tbCity.Text = value; } }
        public string State { get { return tbState.Text; } set { tbState.Text = value; } }
        public string ZipCode { get { return tbZipCode.Text; } set { tbZipCode.Text = value; } }
        public string Country { get { return tbCountry.Text; } set { tbCountry.Text = value; } }
        public string PurchasedFrom { get { return tbPurchasedFrom.Text; } set { tbPurchasedFrom.Text = value; } }
        [DefaultValue(false)]
        public bool RegisterCheck { get { return checkRegister.Checked; } set { checkRegister.Checked = value; } }

        #endregion

        /// <summary>
        /// Icon is a MsgBox code (1 question, 2 warning, 3 information, 4 error); the result of
        /// MsgBox is returned unchanged.
        /// </summary>
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        /// <summary>
        /// Captions and hints from oPath\Captions\sLang\Activation.ini.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Activation.ini"))
                m_oIniFile.LoadOemStringsFromTag(Controls);
        }

        private void EnableControls()
        {
            bool bActivation = !m_bRemovalMode;
            // The online column keeps its title; the remove button takes the place of the rest.
            foreach (Control oControl in panelOnline.Controls)
            {
                if (oControl != lbOnline)
                    oControl.Visible = (oControl == BtnRemoveOnline) ? !bActivation : bActivation;
            }

            lbActivationCode1.Visible = bActivation;
            tbActivationCode1.Visible = bActivation;
            lbActivationCode2.Visible = bActivation;
            tbActivationCode2.Visible = bActivation;
            lbCheckCode.Visible = bActivation;
            tbCheckCode.Visible = bActivation;
            BtnActivateByPhone.Visible = bActivation;
            BtnRemoveByPhone.Visible = !bActivation;
        }

        private void BtnActivateOnline_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonActivateOnline(EventArgs.Empty);
        }

        private void BtnActivateByPhone_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonActivateByPhone(EventArgs.Empty);
        }

        private void BtnRemoveOnline_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonRemoveOnline(EventArgs.Empty);
        }

        private void BtnRemoveByPhone_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonRemoveByPhone(EventArgs.Empty);
        }

        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCancel(EventArgs.Empty);
        }
    }
}
