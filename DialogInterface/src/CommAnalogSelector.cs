/*
 * Serial link of a PTZ camera reached through a video server: port and baud rate on one row, and
 * a "..." button that opens a small modal form for data bits, parity, stop bits and flow control.
 * All six values are list indexes: ports COM1 up, baud rates 300, 1200 ... 921600 (index 4 is
 * 9600), data bits 5 to 8, parity Even, Odd, None, Mark, Space, stop bits 1, 1.5, 2 and flow
 * control Xon/Xoff, Hardware, None, so the defaults 0/4/3/2/0/2 give COM1 9600 8-N-1 without
 * flow control. A change of port or baud rate, or an accepted form that changed a value, raises
 * CommSettingsChanged. CloseSubForms closes the form while it is open.
 */
using System;
using System.Windows.Forms;

namespace DialogInterface
{
    public class CommAnalogSelector : UserControl
    {
        public event EventHandler CommSettingsChanged;
        /// <summary>
        /// Every change path goes through this method: the port combo, the baud combo and an
        /// accepted settings form that changed a value.
        /// </summary>
        protected virtual void OnCommSettingsChanged(EventArgs e)
        {
            if (CommSettingsChanged != null)
                CommSettingsChanged(this, e);
        }

        /// <summary>
        /// Port index i is "COM" + (i + 1), so 0 to 19 covers COM1 to COM20.
        /// </summary>
        private const int PORT_COUNT = 20;
        /// <summary>
        /// The order of this array defines the BaudRate index. Inserting a rate would shift every
        /// stored index above it.
        /// </summary>
        private static readonly string[] BAUD_RATES = { "300", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" };

        private GalraRo.VstLabelV02 lbPort;
        private GalraRo.VstComboBoxV03 comboPort;
        private GalraRo.VstComboBoxV03 comboBaudRate;
        private GalraRo.VstButtonV04 BtnSettings;

        /// <summary>
        /// These four indexes live in fields, not controls, and reach the form only through
        /// SetValues when it opens. Setting them through their properties raises no
        /// CommSettingsChanged.
        /// </summary>
        private int m_nDataBits = 3;
        private int m_nParity = 2;
        private int m_nStopBits = 0;
        private int m_nFlowControl = 2;
        private bool m_bEmbeddedMode = true;
        /// <summary>
        /// LoadOemSkin stores the path and language so each new SerialSettingsForm reads the same
        /// captions file.
        /// </summary>
        private string m_sOemPath = "";
        private string m_sOemLang = "English";
        /// <summary>
        /// The settings form while it is open, otherwise null.
        /// </summary>
        private SerialSettingsForm m_oSubForm = null;

        private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

        public CommAnalogSelector()
        {
            InitializeComponent();

            for (int i = 1; i <= PORT_COUNT; i++)
                comboPort.AddString("COM" + i);
            foreach (string sRate in BAUD_RATES)
                comboBaudRate.AddString(sRate);
            // The handlers are already attached by InitializeComponent. Any change event raised
            // here finds no outside subscriber, because construction has not finished.
            comboPort.SelectedIndex = 0;
            comboBaudRate.SelectedIndex = 4;
        }

        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public int Port
        {
            get { return comboPort.SelectedIndex; }
            set { comboPort.SelectedIndex = value; }
        }

        public int BaudRate
        {
            get { return comboBaudRate.SelectedIndex; }
            set { comboBaudRate.SelectedIndex = value; }
        }

        public int DataBits
        {
            get { return m_nDataBits; }
            set { m_nDataBits = value; }
        }

        public int Parity
        {
            get { return m_nParity; }
            set { m_nParity = value; }
        }

        public int StopBits
        {
            get { return m_nStopBits; }
            set { m_nStopBits = value; }
        }

        public int FlowControl
        {
            get { return m_nFlowControl; }
            set { m_nFlowControl = value; }
        }

        /// <summary>
        /// Returns the bottom of the row and sets yOffset to its top inside this control (0).
        /// </summary>
        public int GetDynamicHeight(ref int yOffset)
        {
            // Example: comboPort at top 0 with height 24 sets yOffset to 0 and returns 24.
            yOffset = comboPort.Top;
            return comboPort.Top + comboPort.Height;
        }

        public void CloseSubForms()
        {
            // m_oSubForm is non-null only while ShowDialog runs in BtnSettings_ButtonClick.
            // Closing it there returns with m_bAccepted still false, so the edits are discarded
            // and the finally block disposes the form.
            if (m_oSubForm != null)
                m_oSubForm.Close();
        }

        /// <summary>
        /// Captions come from General.ini; the path and language are kept for the settings form.
        /// </summary>
        public void LoadOemSkin(string oPath, string sLang)
        {
            m_sOemPath = oPath;
            m_sOemLang = sLang;
            // With sLang "English" the folder part is "\Captions\English\". The path and language
            // are stored even when this call returns false, and then the designer captions stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        private void comboPort_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnCommSettingsChanged(EventArgs.Empty);
        }

        private void comboBaudRate_SelectedIndexChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            OnCommSettingsChanged(EventArgs.Empty);
        }

        private void BtnSettings_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // A new form is built on every click, so its captions and lists are always reloaded.
            m_oSubForm = new SerialSettingsForm();
            try
            {
                // LoadOemSkin must come before SetValues because it calls FillLists, which clears
                // the combos and would drop any selection already set.
                m_oSubForm.LoadOemSkin(m_sOemPath, m_sOemLang);
                m_oSubForm.SetValues(m_nDataBits, m_nParity, m_nStopBits, m_nFlowControl);
                // ShowDialog blocks until OK, Cancel, the close box or CloseSubForms closes the
                // form.
                m_oSubForm.ShowDialog(this);
                if (m_oSubForm.m_bAccepted)
                {
                    int nDataBits = 0, nParity = 0, nStopBits = 0, nFlowControl = 0;
                    m_oSubForm.GetValues(ref nDataBits, ref nParity, ref nStopBits, ref nFlowControl);
                    // The comparison runs before the fields are overwritten. Accepting the form
                    // without changes therefore raises no event.
                    bool bChanged = (nDataBits != m_nDataBits || nParity != m_nParity || nStopBits != m_nStopBits || nFlowControl != m_nFlowControl);
                    m_nDataBits = nDataBits;
                    m_nParity = nParity;
                    m_nStopBits = nStopBits;
                    m_nFlowControl = nFlowControl;
                    if (bChanged)
                        OnCommSettingsChanged(EventArgs.Empty);
                }
            }
            finally
            {
                // The finally block disposes the form even if loading or showing it throws. It
                // also resets the field, so a later CloseSubForms does nothing.
                m_oSubForm.Dispose();
                m_oSubForm = null;
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbPort = new GalraRo.VstLabelV02(this.components);
            this.comboPort = new GalraRo.VstComboBoxV03();
            this.comboBaudRate = new GalraRo.VstComboBoxV03();
            this.BtnSettings = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbPort
            // 
            this.lbPort.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPort.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
            this.lbPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbPort.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPort.Location = new System.Drawing.Point(0, 3);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(110, 22);
            this.lbPort.TabIndex = 3;
            this.lbPort.Tag = "LB_SERIAL_PORT";
            this.lbPort.Text = "Serial Port:";
            // 
            // comboPort
            // 
            this.comboPort.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboPort.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboPort.Location = new System.Drawing.Point(112, 0);
            this.comboPort.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPort.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPort.Name = "comboPort";
            this.comboPort.SelectedIndex = -1;
            this.comboPort.Size = new System.Drawing.Size(88, 24);
            this.comboPort.TabIndex = 0;
            this.comboPort.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboPort.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboPort_SelectedIndexChanged);
            // 
            // comboBaudRate
            // 
            this.comboBaudRate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboBaudRate.ForeColor = GalraRoDefines.SkinColor.Text;
            this.comboBaudRate.Location = new System.Drawing.Point(205, 0);
            this.comboBaudRate.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboBaudRate.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboBaudRate.Name = "comboBaudRate";
            this.comboBaudRate.SelectedIndex = -1;
            this.comboBaudRate.Size = new System.Drawing.Size(100, 24);
            this.comboBaudRate.TabIndex = 1;
            this.comboBaudRate.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comboBaudRate.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.comboBaudRate_SelectedIndexChanged);
            // 
            // BtnSettings
            // 
            this.BtnSettings.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnSettings.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSettings.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnSettings.Location = new System.Drawing.Point(310, 0);
            this.BtnSettings.Name = "BtnSettings";
            this.BtnSettings.Size = new System.Drawing.Size(47, 24);
            this.BtnSettings.TabIndex = 2;
            this.BtnSettings.Text = "...";
            this.BtnSettings.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSettings_ButtonClick);
            // 
            // CommAnalogSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.BtnSettings);
            this.Controls.Add(this.comboBaudRate);
            this.Controls.Add(this.comboPort);
            this.Controls.Add(this.lbPort);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "CommAnalogSelector";
            this.Size = new System.Drawing.Size(378, 32);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Modal editor of the data bits, parity, stop bits and flow control indexes; OK sets
        /// m_bAccepted.
        /// </summary>
        private class SerialSettingsForm : Form
        {
            /// <summary>
            /// The caller reads this after ShowDialog returns. It stays false for Cancel, the close
            /// box or CloseSubForms.
            /// </summary>
            public bool m_bAccepted = false;

            private GalraRo.VstLabelV02 lbDataBits;
            private GalraRo.VstComboBoxV03 comboDataBits;
            private GalraRo.VstLabelV02 lbParity;
            private GalraRo.VstComboBoxV03 comboParity;
            private GalraRo.VstLabelV02 lbStopBits;
            private GalraRo.VstComboBoxV03 comboStopBits;
            private GalraRo.VstLabelV02 lbFlowControl;
            private GalraRo.VstComboBoxV03 comboFlowControl;
            private GalraRo.VstButtonV04 BtnOk;
            private GalraRo.VstButtonV04 BtnCancel;

            private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

            public SerialSettingsForm()
            {
                InitializeComponent();
                // English defaults fill the lists until LoadOemSkin refills them with captions
                // from the file.
                FillLists("Even", "Odd", "None", "Mark", "Space", "Xon / Xoff", "Hardware");
            }

            /// <summary>
            /// Entry order defines the indexes. sNone fills both parity index 2 and flow control
            /// index 2.
            /// </summary>
            private void FillLists(string sEven, string sOdd, string sNone, string sMark, string sSpace, string sXonXoff, string sHardware)
            {
                // Each list is cleared first, so a refill replaces the entries and also loses the
                // current selection.
                comboDataBits.Clear();
                foreach (string s in new string[] { "5", "6", "7", "8" })
                    comboDataBits.AddString(s);
                comboParity.Clear();
                foreach (string s in new string[] { sEven, sOdd, sNone, sMark, sSpace })
                    comboParity.AddString(s);
                comboStopBits.Clear();
                foreach (string s in new string[] { "1", "1.5", "2" })
                    comboStopBits.AddString(s);
                comboFlowControl.Clear();
                foreach (string s in new string[] { sXonXoff, sHardware, sNone })
                    comboFlowControl.AddString(s);
            }

            public void LoadOemSkin(string oPath, string sLang)
            {
                if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "General.ini"))
                {
                    m_oIniFile.LoadOemStringsFromTag(this.Controls);
                    // The current title is passed as the default, so a missing key keeps "Serial
                    // Settings".
                    this.Text = m_oIniFile.Read("LABELS", "LB_SERIAL_SETTINGS", this.Text);
                    FillLists(m_oIniFile.Read("LABELS", "LB_PARITY_EVEN", "Even"),
                        m_oIniFile.Read("LABELS", "LB_PARITY_ODD", "Odd"),
                        m_oIniFile.Read("LABELS", "LB_NONE", "None"),
                        m_oIniFile.Read("LABELS", "LB_PARITY_MARK", "Mark"),
                        m_oIniFile.Read("LABELS", "LB_PARITY_SPACE", "Space"),
                        m_oIniFile.Read("LABELS", "LB_FLOW_XON_XOFF", "Xon / Xoff"),
                        m_oIniFile.Read("LABELS", "LB_FLOW_HARDWARE", "Hardware"));
                }
            }

            public void SetValues(int nDataBits, int nParity, int nStopBits, int nFlowControl)
            {
                // The indexes are applied as given, with no range check here.
                comboDataBits.SelectedIndex = nDataBits;
                comboParity.SelectedIndex = nParity;
                comboStopBits.SelectedIndex = nStopBits;
                comboFlowControl.SelectedIndex = nFlowControl;
            }

            public void GetValues(ref int nDataBits, ref int nParity, ref int nStopBits, ref int nFlowControl)
            {
                nDataBits = comboDataBits.SelectedIndex;
                nParity = comboParity.SelectedIndex;
                nStopBits = comboStopBits.SelectedIndex;
                nFlowControl = comboFlowControl.SelectedIndex;
            }

            private void BtnOk_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
            {
                // The flag is set before Close, so the caller sees it once ShowDialog returns.
                m_bAccepted = true;
                Close();
            }

            private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
            {
                Close();
            }

            private System.ComponentModel.IContainer components = null;

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.lbDataBits = new GalraRo.VstLabelV02(this.components);
                this.comboDataBits = new GalraRo.VstComboBoxV03();
                this.lbParity = new GalraRo.VstLabelV02(this.components);
                this.comboParity = new GalraRo.VstComboBoxV03();
                this.lbStopBits = new GalraRo.VstLabelV02(this.components);
                this.comboStopBits = new GalraRo.VstComboBoxV03();
                this.lbFlowControl = new GalraRo.VstLabelV02(this.components);
                this.comboFlowControl = new GalraRo.VstComboBoxV03();
                this.BtnOk = new GalraRo.VstButtonV04();
                this.BtnCancel = new GalraRo.VstButtonV04();
                this.SuspendLayout();
                // 
                // lbDataBits
                // 
                this.lbDataBits.BackColor = GalraRoDefines.SkinColor.Bkg;
                this.lbDataBits.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
                this.lbDataBits.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.lbDataBits.ForeColor = GalraRoDefines.SkinColor.Text;
                this.lbDataBits.Location = new System.Drawing.Point(12, 15);
                this.lbDataBits.Name = "lbDataBits";
                this.lbDataBits.Size = new System.Drawing.Size(110, 22);
                this.lbDataBits.TabIndex = 10;
                this.lbDataBits.Tag = "LB_DATA_BITS";
                this.lbDataBits.Text = "Data Bits:";
                // 
                // comboDataBits
                // 
                this.comboDataBits.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.comboDataBits.ForeColor = GalraRoDefines.SkinColor.Text;
                this.comboDataBits.Location = new System.Drawing.Point(124, 12);
                this.comboDataBits.MaximumSize = new System.Drawing.Size(9999, 24);
                this.comboDataBits.MinimumSize = new System.Drawing.Size(40, 24);
                this.comboDataBits.Name = "comboDataBits";
                this.comboDataBits.SelectedIndex = -1;
                this.comboDataBits.Size = new System.Drawing.Size(150, 24);
                this.comboDataBits.TabIndex = 0;
                this.comboDataBits.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
                // 
                // lbParity
                // 
                this.lbParity.BackColor = GalraRoDefines.SkinColor.Bkg;
                this.lbParity.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
                this.lbParity.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.lbParity.ForeColor = GalraRoDefines.SkinColor.Text;
                this.lbParity.Location = new System.Drawing.Point(12, 45);
                this.lbParity.Name = "lbParity";
                this.lbParity.Size = new System.Drawing.Size(110, 22);
                this.lbParity.TabIndex = 11;
                this.lbParity.Tag = "LB_PARITY";
                this.lbParity.Text = "Parity:";
                // 
                // comboParity
                // 
                this.comboParity.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.comboParity.ForeColor = GalraRoDefines.SkinColor.Text;
                this.comboParity.Location = new System.Drawing.Point(124, 42);
                this.comboParity.MaximumSize = new System.Drawing.Size(9999, 24);
                this.comboParity.MinimumSize = new System.Drawing.Size(40, 24);
                this.comboParity.Name = "comboParity";
                this.comboParity.SelectedIndex = -1;
                this.comboParity.Size = new System.Drawing.Size(150, 24);
                this.comboParity.TabIndex = 1;
                this.comboParity.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
                // 
                // lbStopBits
                // 
                this.lbStopBits.BackColor = GalraRoDefines.SkinColor.Bkg;
                this.lbStopBits.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
                this.lbStopBits.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.lbStopBits.ForeColor = GalraRoDefines.SkinColor.Text;
                this.lbStopBits.Location = new System.Drawing.Point(12, 75);
                this.lbStopBits.Name = "lbStopBits";
                this.lbStopBits.Size = new System.Drawing.Size(110, 22);
                this.lbStopBits.TabIndex = 12;
                this.lbStopBits.Tag = "LB_STOP_BITS";
                this.lbStopBits.Text = "Stop Bits:";
                // 
                // comboStopBits
                // 
                this.comboStopBits.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.comboStopBits.ForeColor = GalraRoDefines.SkinColor.Text;
                this.comboStopBits.Location = new System.Drawing.Point(124, 72);
                this.comboStopBits.MaximumSize = new System.Drawing.Size(9999, 24);
                this.comboStopBits.MinimumSize = new System.Drawing.Size(40, 24);
                this.comboStopBits.Name = "comboStopBits";
                this.comboStopBits.SelectedIndex = -1;
                this.comboStopBits.Size = new System.Drawing.Size(150, 24);
                this.comboStopBits.TabIndex = 2;
                this.comboStopBits.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
                // 
                // lbFlowControl
                // 
                this.lbFlowControl.BackColor = GalraRoDefines.SkinColor.Bkg;
                this.lbFlowControl.DisabledForeColor = GalraRoDefines.SkinColor.TextDisabled;
                this.lbFlowControl.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.lbFlowControl.ForeColor = GalraRoDefines.SkinColor.Text;
                this.lbFlowControl.Location = new System.Drawing.Point(12, 105);
                this.lbFlowControl.Name = "lbFlowControl";
                this.lbFlowControl.Size = new System.Drawing.Size(110, 22);
                this.lbFlowControl.TabIndex = 13;
                this.lbFlowControl.Tag = "LB_FLOW_CONTROL";
                this.lbFlowControl.Text = "Flow Control:";
                // 
                // comboFlowControl
                // 
                this.comboFlowControl.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.comboFlowControl.ForeColor = GalraRoDefines.SkinColor.Text;
                this.comboFlowControl.Location = new System.Drawing.Point(124, 102);
                this.comboFlowControl.MaximumSize = new System.Drawing.Size(9999, 24);
                this.comboFlowControl.MinimumSize = new System.Drawing.Size(40, 24);
                this.comboFlowControl.Name = "comboFlowControl";
                this.comboFlowControl.SelectedIndex = -1;
                this.comboFlowControl.Size = new System.Drawing.Size(150, 24);
                this.comboFlowControl.TabIndex = 3;
                this.comboFlowControl.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
                // 
                // BtnOk
                // 
                this.BtnOk.BackColor = GalraRoDefines.SkinColor.Bkg;
                this.BtnOk.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
                this.BtnOk.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
                this.BtnOk.Location = new System.Drawing.Point(88, 140);
                this.BtnOk.Name = "BtnOk";
                this.BtnOk.Size = new System.Drawing.Size(90, 38);
                this.BtnOk.TabIndex = 4;
                this.BtnOk.Tag = "BTN_OK";
                this.BtnOk.Text = "OK";
                this.BtnOk.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnOk_ButtonClick);
                // 
                // BtnCancel
                // 
                this.BtnCancel.BackColor = GalraRoDefines.SkinColor.Bkg;
                this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
                this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
                this.BtnCancel.Location = new System.Drawing.Point(184, 140);
                this.BtnCancel.Name = "BtnCancel";
                this.BtnCancel.Size = new System.Drawing.Size(90, 38);
                this.BtnCancel.TabIndex = 5;
                this.BtnCancel.Tag = "BTN_CANCEL";
                this.BtnCancel.Text = "Cancel";
                this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
                // 
                // SerialSettingsForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.BackColor = GalraRoDefines.SkinColor.Bkg;
                this.ClientSize = new System.Drawing.Size(290, 186);
                this.Controls.Add(this.BtnCancel);
                this.Controls.Add(this.BtnOk);
                this.Controls.Add(this.comboFlowControl);
                this.Controls.Add(this.lbFlowControl);
                this.Controls.Add(this.comboStopBits);
                this.Controls.Add(this.lbStopBits);
                this.Controls.Add(this.comboParity);
                this.Controls.Add(this.lbParity);
                this.Controls.Add(this.comboDataBits);
                this.Controls.Add(this.lbDataBits);
                this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
                this.ForeColor = GalraRoDefines.SkinColor.Text;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "SerialSettingsForm";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "Serial Settings";
                this.ResumeLayout(false);
            }
        }
    }
}
