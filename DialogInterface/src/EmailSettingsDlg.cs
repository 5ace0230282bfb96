/*
 * Holds the e-mail alert settings in its own controls and lets a host read and write them through
 * properties, and passes the accept, cancel and test button clicks on as events. Captions and
 * status messages start as built-in English strings, and LoadOemSkin replaces them from a
 * per-language INI file when that file's path is accepted. A test runs as a round trip: the click
 * shows a sending message and posts the ButtonTest event to fire afterwards, and the host can then
 * fetch the subject and body with GetTestEmail and report the outcome through DisplayTestResult.
 * Whether groups and fields are enabled follows three check states. EnableControls recomputes them
 * after every toggle, once at Load, and from property setters only after Load.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DialogInterface
{
    public partial class EmailSettingsDlg : UserControl
    {
        //----------------------------
        // members
        VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
        /// <summary>
        /// Status texts for the test mail. These English defaults stay in use until LoadOemSkin
        /// reads replacements, and DisplayTestResult picks among them.
        /// </summary>
        string m_sOemSmtpSending = "Sending, please wait...";
        string m_sOemSmtpSuccess = "Email sent successfully";
        string m_sOemSmtpError = "Failed to send email, connection error";

        /// <summary>
        /// One text per SMTP reply code that DisplayTestResult recognises; a code without its own
        /// field falls back to m_sOemSmtpError.
        /// </summary>
        string m_sOemSmtpError421 = "<domain> Service not available, closing transmission channel";
        string m_sOemSmtpError432 = "Connection refused. Please retry later.";
        string m_sOemSmtpError450 = "Requested mail action not taken: mailbox unavailable (e.g., mailbox busy)";
        string m_sOemSmtpError451 = "Requested action aborted: local error in processing";
        string m_sOemSmtpError452 = "Requested action not taken: insufficient system storage";
        string m_sOemSmtpError500 = "Syntax error, command unrecognized";
        string m_sOemSmtpError501 = "Syntax error in parameters or arguments";
        string m_sOemSmtpError502 = "Command not implemented";
        string m_sOemSmtpError503 = "Bad sequence of commands";
        string m_sOemSmtpError504 = "Command parameter not implemented";
        string m_sOemSmtpError521 = "<domain> does not accept mail";
        string m_sOemSmtpError530 = "Authentification is required";
        string m_sOemSmtpError550 = "Mailbox connection failed";
        string m_sOemSmtpError551 = "User not local; please try <forward-path>";
        string m_sOemSmtpError552 = "Requested mail action aborted: exceeded storage allocation";
        string m_sOemSmtpError553 = "Requested action not taken: mailbox name not allowed";
        string m_sOemSmtpError554 = "Transaction failed";

        /// <summary>
        /// Subject and body handed out by GetTestEmail; LoadOemSkin replaces them per language like
        /// the status texts.
        /// </summary>
        string m_sOemTestSubject = "Email testing";
        string m_sOemTestBody = "This is a test message from the tracking system.";

        /// <summary>
        /// Becomes true in the Load handler. Property setters call EnableControls only after that,
        /// because Load itself does one full pass first.
        /// </summary>
        bool m_bLoaded = false;
        /// <summary>
        /// Passed on to MsgBox.ShowModal by ShowMessageBox; it stays true unless the host sets
        /// EmbeddedMode.
        /// </summary>
        bool m_bEmbeddedMode = true;
      
        //----------------------------
        public EmailSettingsDlg()
        {
            InitializeComponent();

            // Gives the combo a list before any language file is read; LoadOemSkin later clears
            // and rebuilds it.
            comboResolution.AddString("Same as Source");
            comboResolution.AddString("Mini");
            comboResolution.AddString("Low");
            comboResolution.AddString("Medium");
            comboResolution.AddString("High");
            comboResolution.AddString("HD");
            comboResolution.SelectedIndex = 2;
        }
        //----------------------------
        private void EmailSettingsDlg_Load(object sender, EventArgs e)
        {
            // The flag is set before the first EnableControls pass, so setters called from now on
            // keep enable states current. Clearing the label removes the designer's placeholder
            // text.
            m_bLoaded = true;
            lbTestResult.Text = "";
            EnableControls();
        }
        //----------------------------
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }
        //----------------------------
        private void EnableControls()
        {
            // Three switches drive enabling: v for the whole feature, w for the screenshot options
            // and x for the login fields. Example: with notifications off and screenshot on, w
            // stays true, yet the screenshot children still take no input because their parent
            // group is disabled through v.
            bool v = CheckEnableEmailNotifications.Checked;
            groupOptions.Enabled = v;
            groupScreenshot.Enabled = v;

            // groupScreenshot runs in CheckBoxMode, so its own Checked state is the
            // include-screenshot switch that gates the controls inside it.
            bool w = groupScreenshot.Checked;
            CheckIncludeBoxes.Enabled = w;
            lbResolution.Enabled = w;
            comboResolution.Enabled = w;
            lbCompression.Enabled = w;
            SliderCompression.Enabled = w;
     
            groupTestEmail.Enabled = v;

            // Username and password follow only the authentication box. They sit inside
            // groupOptions, so turning notifications off still blocks them.
            bool x = CheckAuthentication.Checked;
            lbUsername.Enabled = x;
            tbUsername.Enabled = x;
            lbPassword.Enabled = x;
            tbPassword.Enabled = x;      
        }
        //----------------------------
        // ok button
        public event EventHandler ButtonAccept;
        /// <summary>
        /// Raises the event with this control as sender; the null check skips raising when nobody
        /// has subscribed. The cancel and test relays below work the same way.
        /// </summary>
        protected virtual void OnButtonAccept(EventArgs e)
        {
            if (this.ButtonAccept != null)
                this.ButtonAccept(this, e);
        }
        //---------------------------------
        private void BtnAccept_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // The button's ButtonEventArgs is passed through as the event's EventArgs, so
            // subscribers receive it unchanged.
            OnButtonAccept(e);
        }
        //----------------------------
        // cancel button
        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (this.ButtonCancel != null)
                this.ButtonCancel(this, e);
        }
        //---------------------------------
        private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }
        //----------------------------
        // test button
        public event EventHandler ButtonTest;
        protected virtual void OnButtonTest(EventArgs e)
        {
            if (this.ButtonTest != null)
                this.ButtonTest(this, e);
        }
        //---------------------------------
        private void BtnTest_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // UI feedback: show sending message
            lbTestResult.Text = m_sOemSmtpSending;
            // Refresh paints the label at once instead of waiting for the message loop, so the
            // sending text shows even if a test handler then blocks the UI thread.
            lbTestResult.Refresh();

            // Raise event on UI thread (non-blocking)
            this.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                // BeginInvoke queues this call, so the click handler returns and the repaint
                // completes before subscribers run; they still run on the UI thread.
                RaiseButtonTest();
            }));
        }
        //-------------------------    
        private void RaiseButtonTest()
        {
            // A fresh EventArgs is built because this raise happens outside the click handler,
            // whose arguments are not captured.
            EventArgs e = new EventArgs();
            OnButtonTest(e);
        }
        //-------------------------
        public void GetTestEmail(ref string sSubject, ref string sBody)
        {
            // Copies out the current subject and body, which are either the built-in defaults or
            // the strings read by LoadOemSkin.
            sSubject = m_sOemTestSubject;
            sBody = m_sOemTestBody;
        }
        //-------------------------
        public void DisplayTestResult(bool bConnectionSucceed, Int16 nSmtpErrorCode)
        {
            // The generic error is the starting text, so a failed connection shows it whatever
            // code is passed.
            string sMsg = m_sOemSmtpError;
            if (bConnectionSucceed == true)
            {
                // Example traces: code 0 gives the success text with no suffix; 530 gives the
                // authentication text plus " (530)"; an unlisted code such as 250 keeps the
                // generic error and shows "Failed to send email, connection error (250)".
                switch (nSmtpErrorCode)
                {
                    case 0: sMsg = m_sOemSmtpSuccess; break;
                    case 421: sMsg = m_sOemSmtpError421; break;
                    case 432: sMsg = m_sOemSmtpError432; break;
                    case 450: sMsg = m_sOemSmtpError450; break;
                    case 451: sMsg = m_sOemSmtpError451; break;
                    case 452: sMsg = m_sOemSmtpError452; break;
                    case 500: sMsg = m_sOemSmtpError500; break;
                    case 501: sMsg = m_sOemSmtpError501; break;
                    case 502: sMsg = m_sOemSmtpError502; break;
                    case 503: sMsg = m_sOemSmtpError503; break;
                    case 504: sMsg = m_sOemSmtpError504; break;
                    case 521: sMsg = m_sOemSmtpError521; break;
                    case 530: sMsg = m_sOemSmtpError530; break;
                    case 550: sMsg = m_sOemSmtpError550; break;
                    case 551: sMsg = m_sOemSmtpError551; break;
                    case 552: sMsg = m_sOemSmtpError552; break;
                    case 553: sMsg = m_sOemSmtpError553; break;
                    case 554: sMsg = m_sOemSmtpError554; break;
                }

                // The number is appended for any positive code, listed or not. Zero and negative
                // codes get no suffix, so a negative code shows only the generic error.
                if (nSmtpErrorCode > 0)
                    sMsg += " (" + nSmtpErrorCode.ToString() + ")";
            }

            lbTestResult.Text = sMsg;
        }
        //----------------------------
        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // Icon is narrowed from long to int for ShowModal, and this control is passed as the
            // owner together with the embedded flag.
            return GalraRo.MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }
        //----------------------------
        public void LoadOemSkin(string oPath, string sLang)
        {
            // The file looked for is oPath followed by \Captions\, the language folder and
            // EmailSettings.ini. If SetNewPathAndFileName returns false, nothing below runs and
            // every current caption and message stays as it is.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "EmailSettings.ini"))
            {
                // Most designer controls carry a Tag key such as LB_SMTP_SERVER or BTN_ACCEPT, and
                // the helper receives the whole control collection along with them.
                m_oIniFile.LoadOemStringsFromTag(this.Controls);  // change names of controls 

                string sCaption = "";

                // The selection is saved before Clear empties the list and is restored after the
                // refill. An index outside 0 to 5, including -1 for no selection, is replaced by
                // 2.
                int n = comboResolution.SelectedIndex;
                if (n < 0 || n > 5) n = 2;          
                // The combo items are refilled from LABELS keys, with each Read given an English
                // fallback as its third argument.
                comboResolution.Clear();            // language dependend
                sCaption = m_oIniFile.Read("LABELS", "LB_RES_SAME_AS_SOURCE", "Same As Source");
                comboResolution.AddString(sCaption);
                sCaption = m_oIniFile.Read("LABELS", "LB_RES_MINI", "Mini");
                comboResolution.AddString(sCaption);
                sCaption = m_oIniFile.Read("LABELS", "LB_RES_LOW", "Low");
                comboResolution.AddString(sCaption);
                sCaption = m_oIniFile.Read("LABELS", "LB_RES_MEDIUM", "Medium");
                comboResolution.AddString(sCaption);
                sCaption = m_oIniFile.Read("LABELS", "LB_RES_HIGH", "High");
                comboResolution.AddString(sCaption);
                sCaption = m_oIniFile.Read("LABELS", "LB_RES_HIDEF", "HD");
                comboResolution.AddString(sCaption);
                comboResolution.SelectedIndex = n;

                // Messages come from the MESSAGES section with the built-in English text as
                // fallback. They apply only at their next use, so a label already showing a result
                // keeps its old language.
                m_sOemSmtpSending = m_oIniFile.Read("MESSAGES", "MSG_SMTP_SENDING", "Sending, please wait...");
                m_sOemSmtpSuccess = m_oIniFile.Read("MESSAGES", "MSG_SMTP_SUCCESS", "Email sent successfully");
                m_sOemSmtpError = m_oIniFile.Read("MESSAGES", "MSG_SMTP_FAILED", "Failed to send email, connection error");
                
                m_sOemSmtpError421 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_421", "<domain> Service not available, closing transmission channel");
                m_sOemSmtpError432 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_432", "Connection refused. Please retry later.");
                m_sOemSmtpError450 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_450", "Requested mail action not taken: mailbox unavailable (e.g., mailbox busy)");
                m_sOemSmtpError451 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_451", "Requested action aborted: local error in processing");
                m_sOemSmtpError452 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_452", "Requested action not taken: insufficient system storage");
                m_sOemSmtpError500 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_500", "Syntax error, command unrecognized");
                m_sOemSmtpError501 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_501", "Syntax error in parameters or arguments");
                m_sOemSmtpError502 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_502", "Command not implemented");
                m_sOemSmtpError503 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_503", "Bad sequence of commands");
                m_sOemSmtpError504 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_504", "Command parameter not implemented");
                m_sOemSmtpError521 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_521", "<domain> does not accept mail");
                m_sOemSmtpError530 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_530", "Authentification is required");
                m_sOemSmtpError550 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_550", "Mailbox connection failed");
                m_sOemSmtpError551 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_551", "User not local; please try <forward-path>");
                m_sOemSmtpError552 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_552", "Requested mail action aborted: exceeded storage allocation");
                m_sOemSmtpError553 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_553", "Requested action not taken: mailbox name not allowed");
                m_sOemSmtpError554 = m_oIniFile.Read("MESSAGES", "MSG_SMTP_ERROR_554", "Transaction failed");

                m_sOemTestSubject = m_oIniFile.Read("MESSAGES", "MSG_TEST_SUBJECT", "Email testing");
                m_sOemTestBody = m_oIniFile.Read("MESSAGES", "MSG_TEST_BODY", "This is a test message from the tracking system.");
            }
        }
        //----------------------------
        private void CheckIncludeBoxes_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
        //----------------------------
        public string SmtpServer
        {
            get { return this.tbSmtpServer.Text; }
            set { this.tbSmtpServer.Text = value; }
        }
        //----------------------------
        public int SmtpPort
        {
            get 
            {
                int n = 0;
                // A parse failure, such as empty text, returns 9393 instead of throwing, while
                // text like "587" returns 587. The box is numeric-only with at most five
                // characters, so values up to 99999 can come back.
                if (Int32.TryParse(this.tbSmtpPort.Text, out n) == true)
                    return n;
                else
                    return 9393;
            }
            set { this.tbSmtpPort.Text = value.ToString(); }
        }
        //----------------------------
        public string SendFrom
        {
            get { return this.tbSendFrom.Text; }
            set { this.tbSendFrom.Text = value; }
        }
        //----------------------------
        public string SendTo
        {
            get { return this.tbSendTo.Text; }
            set { this.tbSendTo.Text = value; }
        }
        //----------------------------
        public string SendToCC
        {
            get { return this.tbSendToCC.Text; }
            set { this.tbSendToCC.Text = value; }
        }
        //----------------------------
        public int Resolution
        {
            // Returns the combo's position, not its caption, so callers store an index into the
            // list; -1 means nothing is selected.
            get { return this.comboResolution.SelectedIndex; }
            set 
            { 
                int n = value;
                // Clamps to 0 to 5, the six entries that the language reload builds; for example,
                // -3 becomes 0 and 9 becomes 5.
                if (n <= 0) { n = 0; }
                else if (n > 5) { n = 5; }

                comboResolution.SelectedIndex = n; 
            }
        }
        //----------------------------
        public int Compression
        {
            get { return SliderCompression.Value; }
            set 
            { 
                int n = value;
                // Clamps to the slider's range of 1 to 100 before assigning; for example, 0
                // becomes 1 and 150 becomes 100, matching the designer's Minimum of 1.
                if (n < 1) n = 1;
                if (n > 100) n = 100;

                SliderCompression.Value = n; 
            }
        }
        //----------------------------
        public bool IncludeScreenshot
        {
            get { return this.groupScreenshot.Checked; }
            set 
            { 
                this.groupScreenshot.Checked = value;
                // Before Load the flag is false and this call is skipped; the pass in the Load
                // handler picks the value up then.
                if (m_bLoaded == true) EnableControls();
            }
        }
        //----------------------------
        public bool IncludeDetectionBoxes
        {
            // The value is only stored in the check box; EnableControls never reads it.
            get { return this.CheckIncludeBoxes.Checked; }
            set { this.CheckIncludeBoxes.Checked = value; }
        }
        //----------------------------
        public bool UseSSL
        {
            get { return this.CheckSSL.Checked; }
            set 
            { 
                this.CheckSSL.Checked = value;
                if (m_bLoaded == true) EnableControls();
            }
        }
        //----------------------------
        public bool UseAuthentication
        {
            get { return this.CheckAuthentication.Checked; }
            set 
            { 
                this.CheckAuthentication.Checked = value;
                if (m_bLoaded == true) EnableControls();
            }
        }
        //----------------------------
        public string Username
        {
            get { return this.tbUsername.Text; }
            set { this.tbUsername.Text = value; }
        }
        //----------------------------
        public string Password
        {
            get { return this.tbPassword.Text; }
            set { this.tbPassword.Text = value; }
        }
        //----------------------------
        private void groupScreenshot_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
        //----------------------------
        public bool EnableEmailNotifications
        {
            get { return this.CheckEnableEmailNotifications.Checked; }
            set 
            { 
                this.CheckEnableEmailNotifications.Checked = value;
                // The master switch: after Load, setting it refreshes all three groups at once.
                if (m_bLoaded == true) EnableControls();
            }
        }
        //----------------------------
        private void CheckEnableEmailNotifications_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle recomputes all enable states instead of only the dependent controls, so
            // the three switches cannot get out of step.
            EnableControls();
        }
        //----------------------------
        private void CheckSSL_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void tbSendTo_Load(object sender, EventArgs e)
        {

        }

        private void CheckAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

       
    }
}
