/*
 * Header strip of the configuration dialogs: the dialog title (Text) at the top left, a row of
 * camera buttons (number on the button, name as tooltip, a dot for a PTZ camera and a square for
 * a fixed one), an optional System button before them and an optional Advanced button after
 * them, and a small video window at the right edge whose handle GetVideoWnd hands to the host.
 * The camera buttons and the System button act as one radio group: a click on a camera selects
 * it and raises ButtonCamera with the camera index in nParam1, a click on System raises
 * ButtonSystem; clicking the pushed button again raises nothing. SelectCamera selects from code
 * without an event. A locked camera's button is disabled. At most 64 cameras are shown; the
 * buttons wrap to a new row when the strip is too narrow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DialogInterface
{
    /// <summary>
    /// Selection lives in two places: m_nSelectedCamera, and the Pushed state of the buttons. A
    /// System click changes only the second, so GetSelectedCamera keeps returning the last camera
    /// while System is pushed.
    /// </summary>
    public class ConfigCameraSelector : UserControl
    {
        /// <summary>
        /// Camera button that marks the camera type in its top right corner.
        /// </summary>
        private class CameraButton : GalraRo.VstButtonV04
        {
            /// <summary>
            /// 0 none, 1 PTZ (dot), 2 fixed (square).
            /// </summary>
            public int m_nCameraType = 0;

            /// <summary>
            /// The base face is painted first so the type mark lands on top of it. Types other than
            /// 1 and 2 leave the button as the base draws it.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                if (m_nCameraType != 1 && m_nCameraType != 2)
                    return;

                // The mark follows Enabled, so a locked camera's dot or square is drawn in the
                // disabled text colour.
                Color oColor = this.Enabled ? GalraRoDefines.SkinColor.Text : GalraRoDefines.SkinColor.TextDisabled;
                // The mark is a 5x5 box 3 px from the top with its right edge 4 px inside the
                // button. On a 32 px button it covers x 23 to 27.
                Rectangle oMark = new Rectangle(this.Width - 9, 3, 5, 5);
                using (SolidBrush oBrush = new SolidBrush(oColor))
                {
                    if (m_nCameraType == 1)
                        e.Graphics.FillEllipse(oBrush, oMark);
                    else
                        e.Graphics.FillRectangle(oBrush, oMark);
                }
            }
        }

        private const int MAX_CAMERA_COUNT = 64;
        private const int BUTTON_SPACING = 2;

        /// <summary>
        /// ButtonCamera carries the camera index as the first SimpleEventArgs value and 0 as the
        /// second, as built in BtnCamera_ButtonClick.
        /// </summary>
        public event GarneNix.SimpleEventHandler ButtonCamera;
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnButtonCamera(GarneNix.SimpleEventArgs e)
        {
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        public event GarneNix.ButtonEventHandler ButtonSystem;
        /// <summary>
        /// The System button's own click args are passed through unchanged.
        /// </summary>
        protected virtual void OnButtonSystem(GarneNix.ButtonEventArgs e)
        {
            if (ButtonSystem != null)
                ButtonSystem(this, e);
        }

        public event GarneNix.ButtonEventHandler ButtonAdvanced;
        protected virtual void OnButtonAdvanced(GarneNix.ButtonEventArgs e)
        {
            if (ButtonAdvanced != null)
                ButtonAdvanced(this, e);
        }

        private System.Windows.Forms.Label lbTitle;
        private GalraRo.VstButtonV04 BtnSystem;
        private GalraRo.VstButtonV04 BtnAdvanced;
        private GalraRo.VideoWnd videoWnd1;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// The array starts empty. Setting CameraCount = 16 in the constructor therefore differs
        /// from the length 0 and actually builds the buttons.
        /// </summary>
        private CameraButton[] m_oCameraButtons = new CameraButton[0];
        /// <summary>
        /// The per-camera settings are sized to the maximum and not to the buttons. Names, types
        /// and locks set for cameras without a button are kept and applied once CameraCount creates
        /// that button.
        /// </summary>
        private string[] m_sCameraNames = new string[MAX_CAMERA_COUNT];
        private int[] m_nCameraTypes = new int[MAX_CAMERA_COUNT];
        private bool[] m_bCameraLocked = new bool[MAX_CAMERA_COUNT];
        /// <summary>
        /// Starts at 0, so the first camera button comes up pushed unless System is pushed.
        /// </summary>
        private int m_nSelectedCamera = 0;
        private bool m_bTitleVisible = true;
        private bool m_bVideoVisible = true;
        private bool m_bSystemButtonVisible = false;
        private bool m_bAdvancedButtonVisible = false;

        public ConfigCameraSelector()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because building the buttons uses toolTip1,
            // BtnSystem and the layout controls.
            CameraCount = 16;
        }

        #region Properties

        /// <summary>
        /// These attributes let the designer show and save Text, which then feeds the title label.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // lbTitle is created by InitializeComponent, and the guard covers a Text set
                // before that.
                if (lbTitle != null)
                    lbTitle.Text = value;
            }
        }

        public bool TitleVisible
        {
            get { return m_bTitleVisible; }
            // Each visibility setter relays the strip out at once.
            set { m_bTitleVisible = value; ResizeInternal(); }
        }

        public bool VideoVisible
        {
            get { return m_bVideoVisible; }
            set { m_bVideoVisible = value; ResizeInternal(); }
        }

        public bool SystemButtonVisible
        {
            get { return m_bSystemButtonVisible; }
            set { m_bSystemButtonVisible = value; ResizeInternal(); }
        }

        public bool AdvancedButtonVisible
        {
            get { return m_bAdvancedButtonVisible; }
            set { m_bAdvancedButtonVisible = value; ResizeInternal(); }
        }

        public string SystemLabel
        {
            get { return BtnSystem.Text; }
            set { BtnSystem.Text = value; }
        }

        /// <summary>
        /// Number of camera buttons, 0 to 64; names, types and locks of the cameras are kept.
        /// </summary>
        public int CameraCount
        {
            get { return m_oCameraButtons.Length; }
            set
            {
                // The value is clamped, so 100 becomes 64 and -5 becomes 0.
                int nCount = Math.Max(0, Math.Min(MAX_CAMERA_COUNT, value));
                // An unchanged count keeps the existing buttons and their pushed state.
                if (nCount == m_oCameraButtons.Length)
                    return;

                this.SuspendLayout();
                foreach (CameraButton oOld in m_oCameraButtons)
                {
                    this.Controls.Remove(oOld);
                    // The old buttons are removed from Controls and disposed before the array is
                    // replaced. Their click handlers go with them.
                    oOld.Dispose();
                }
                m_oCameraButtons = new CameraButton[nCount];
                for (int i = 0; i < nCount; i++)
                {
                    CameraButton oButton = new CameraButton();
                    oButton.BackColor = GalraRoDefines.SkinColor.Bkg;
                    // CustomInt1 carries the index back to BtnCamera_ButtonClick, which maps a
                    // click to its camera.
                    oButton.CustomInt1 = i;
                    oButton.Font = new Font("Segoe UI Semibold", 9F);
                    oButton.ForeColor = Color.FromArgb(224, 224, 224);
                    oButton.Name = "BtnCamera" + (i + 1);
                    oButton.PushMode = true;
                    oButton.Size = new Size(32, 30);
                    // Tab order puts the camera buttons after title (0), System (1), Advanced (2)
                    // and video (3).
                    oButton.TabIndex = 10 + i;
                    oButton.Text = (i + 1).ToString();
                    oButton.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCamera_ButtonClick);
                    m_oCameraButtons[i] = oButton;
                    this.Controls.Add(oButton);
                    // This runs after the button is stored in the array, so UpdateCameraButton's
                    // range check passes. The stored name, type, lock and selection are reapplied
                    // to the new button.
                    UpdateCameraButton(i);
                }
                // No layout pass happens here; ResizeInternal places the new buttons.
                this.ResumeLayout(false);
                ResizeInternal();
            }
        }

        #endregion

        #region Cameras

        /// <summary>
        /// All 64 slots are walked, not just arr. A null arr or a shorter one clears the remaining
        /// names to null, and entries past 64 are ignored.
        /// </summary>
        public void SetAllCameraNames(string[] arr)
        {
            for (int i = 0; i < MAX_CAMERA_COUNT; i++)
            {
                m_sCameraNames[i] = (arr != null && i < arr.Length) ? arr[i] : null;
                UpdateCameraButton(i);
            }
        }

        /// <summary>
        /// Pushes the camera's button and releases the others and System; raises nothing.
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            // The index is stored as given. One outside the buttons leaves every camera button
            // released.
            m_nSelectedCamera = nIndex;
            // System is released first so that later UpdateCameraButton calls show the selected
            // camera as pushed.
            BtnSystem.Pushed = false;
            for (int i = 0; i < m_oCameraButtons.Length; i++)
            {
                m_oCameraButtons[i].Pushed = (i == nIndex);
            }
        }

        public int GetSelectedCamera()
        {
            return m_nSelectedCamera;
        }

        /// <summary>
        /// The range is the 64 slots, not the button count, so a lock set now applies to a button
        /// created later.
        /// </summary>
        public void LockCamera(int nIndex, bool bLocked)
        {
            if (nIndex < 0 || nIndex >= MAX_CAMERA_COUNT)
                return;
            m_bCameraLocked[nIndex] = bLocked;
            UpdateCameraButton(nIndex);
        }

        /// <summary>
        /// nType: 0 none, 1 PTZ, 2 fixed.
        /// </summary>
        public void SetCameraType(int nIndex, int nType)
        {
            if (nIndex < 0 || nIndex >= MAX_CAMERA_COUNT)
                return;
            // The type is stored as given. Values other than 1 or 2 draw no mark.
            m_nCameraTypes[nIndex] = nType;
            UpdateCameraButton(nIndex);
        }

        public IntPtr GetVideoWnd()
        {
            return videoWnd1.GetHwnd();
        }

        private void UpdateCameraButton(int nIndex)
        {
            // A camera without a button only has its settings stored.
            if (nIndex < 0 || nIndex >= m_oCameraButtons.Length)
                return;

            CameraButton oButton = m_oCameraButtons[nIndex];
            oButton.m_nCameraType = m_nCameraTypes[nIndex];
            oButton.Enabled = !m_bCameraLocked[nIndex];
            // While System is pushed, a name, lock or type update does not push the selected
            // camera again.
            oButton.Pushed = (nIndex == m_nSelectedCamera && !BtnSystem.Pushed);
            toolTip1.SetToolTip(oButton, m_sCameraNames[nIndex]);
            // Forces a repaint so a changed type mark appears.
            oButton.Invalidate();
        }

        #endregion

        #region Layout

        private void ConfigCameraSelector_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        /// <summary>
        /// Video at the right edge (4:3, the strip's height less 3 pixels above and below), title
        /// at the top left, then System, the camera buttons in rows and Advanced at the right end
        /// of the first row.
        /// </summary>
        private void ResizeInternal()
        {
            // At the designer size 925x86 the video is 80 high and 80*4/3 = 106 wide at x 816.
            // That gives nRight 808, the title puts nTop at 32+4 = 36, and 34 px button steps from
            // x 9 fit 23 buttons per row.
            int nMargin = 3;
            int nRight = this.Width - 8;

            videoWnd1.Visible = m_bVideoVisible;
            if (m_bVideoVisible)
            {
                // The clamp keeps the height non-negative on a strip shorter than 6 px.
                int nVideoHeight = Math.Max(0, this.Height - 2 * nMargin);
                videoWnd1.Bounds = new Rectangle(this.Width - nMargin - nVideoHeight * 4 / 3, nMargin, nVideoHeight * 4 / 3, nVideoHeight);
                nRight = videoWnd1.Left - 8;
            }

            lbTitle.Visible = m_bTitleVisible;
            // With the title hidden, the buttons start 6 px from the top.
            int nTop = m_bTitleVisible ? lbTitle.Bottom + 4 : 6;
            // The left edge comes from the label even when the title is hidden.
            int nLeft = lbTitle.Left;

            BtnSystem.Visible = m_bSystemButtonVisible;
            if (m_bSystemButtonVisible)
            {
                BtnSystem.Location = new Point(nLeft, nTop);
                nLeft = BtnSystem.Right + 6;
            }

            BtnAdvanced.Visible = m_bAdvancedButtonVisible;
            if (m_bAdvancedButtonVisible)
            {
                BtnAdvanced.Location = new Point(nRight - BtnAdvanced.Width, nTop);
                // Reducing nRight keeps Advanced clear of the camera buttons. Every row wraps at
                // this same limit, not only the first.
                nRight = BtnAdvanced.Left - 6;
            }

            int x = nLeft;
            int y = nTop;
            foreach (CameraButton oButton in m_oCameraButtons)
            {
                // The x > nLeft test puts at least one button in each row, so a strip narrower
                // than a button stacks the buttons one per row.
                if (x + oButton.Width > nRight && x > nLeft)
                {
                    x = nLeft;
                    // Rows step by the button height plus spacing, 30 + 2 = 32 px.
                    y += oButton.Height + BUTTON_SPACING;
                }
                oButton.Location = new Point(x, y);
                x += oButton.Width + BUTTON_SPACING;
            }
        }

        #endregion

        #region Button events

        private void BtnCamera_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            int nIndex = ((CameraButton)sender).CustomInt1;
            // Selecting before raising lets a handler read the new index through
            // GetSelectedCamera.
            SelectCamera(nIndex);
            OnButtonCamera(new GarneNix.SimpleEventArgs(nIndex, 0));
        }

        private void BtnSystem_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Only the Pushed state is cleared; m_nSelectedCamera keeps the last camera.
            foreach (CameraButton oButton in m_oCameraButtons)
            {
                oButton.Pushed = false;
            }
            OnButtonSystem(e);
        }

        private void BtnAdvanced_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            OnButtonAdvanced(e);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The camera buttons sit in Controls and are disposed as child controls by base.Dispose.
        /// components holds toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions set here are replaced by ResizeInternal whenever the strip is laid out.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTitle = new System.Windows.Forms.Label();
            this.BtnSystem = new GalraRo.VstButtonV04();
            this.BtnAdvanced = new GalraRo.VstButtonV04();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lbTitle.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbTitle.Location = new System.Drawing.Point(9, 8);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(400, 24);
            this.lbTitle.TabIndex = 0;
            // 
            // BtnSystem
            // 
            this.BtnSystem.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnSystem.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSystem.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnSystem.Location = new System.Drawing.Point(9, 36);
            this.BtnSystem.Name = "BtnSystem";
            this.BtnSystem.PushMode = true;
            this.BtnSystem.Size = new System.Drawing.Size(80, 30);
            this.BtnSystem.TabIndex = 1;
            this.BtnSystem.Text = "System";
            this.BtnSystem.Visible = false;
            this.BtnSystem.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSystem_ButtonClick);
            // 
            // BtnAdvanced
            // 
            this.BtnAdvanced.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnAdvanced.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAdvanced.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAdvanced.Location = new System.Drawing.Point(600, 36);
            this.BtnAdvanced.Name = "BtnAdvanced";
            this.BtnAdvanced.Size = new System.Drawing.Size(90, 30);
            this.BtnAdvanced.TabIndex = 2;
            this.BtnAdvanced.Tag = "BTN_ADVANCED";
            this.BtnAdvanced.Text = "Advanced";
            this.BtnAdvanced.Visible = false;
            this.BtnAdvanced.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAdvanced_ButtonClick);
            // 
            // videoWnd1
            // 
            this.videoWnd1.Location = new System.Drawing.Point(810, 3);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(106, 80);
            this.videoWnd1.TabIndex = 3;
            // 
            // ConfigCameraSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.BtnAdvanced);
            this.Controls.Add(this.BtnSystem);
            this.Controls.Add(this.lbTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "ConfigCameraSelector";
            this.Size = new System.Drawing.Size(925, 86);
            this.Resize += new System.EventHandler(this.ConfigCameraSelector_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
