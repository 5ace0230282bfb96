/*
 * Row of camera buttons numbered from 1, one per camera up to SelectCameraCount (64 at most). The
 * pushed button is the selected camera: a click on another enabled button selects it and raises
 * ButtonCamera with its index (from 0) in nParam1, while SelectCamera selects silently. A camera's
 * name shows as the button's tool tip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    public class CameraSelector : UserControl
    {
        public delegate void ButtonCameraHandler(object sender, SimpleEventArgs e);

        /// <summary>
        /// Raised when a click selects a camera; nParam1 is its index.
        /// </summary>
        public event ButtonCameraHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null)
                ButtonCamera(this, e);
        }

        private const int       MAX_CAMERAS             = 64;
        private const int       MAX_BUTTON_WIDTH        = 40;

        /// <summary>
        /// Buttons are only ever added, never removed: button i is camera i, and buttons from
        /// m_nCount on stay hidden.
        /// </summary>
        List<VstButtonV04>      m_oButtons              = new List<VstButtonV04>();
        /// <summary>
        /// Enabled states and names are kept for all 64 cameras, so values set before a button
        /// exists are applied when CreateButton makes it.
        /// </summary>
        bool[]                  m_bEnabled              = new bool[MAX_CAMERAS];
        string[]                m_sNames                = new string[MAX_CAMERAS];
        int                     m_nCount                = 0;
        /// <summary>
        /// -1 means no camera is selected.
        /// </summary>
        int                     m_nSelected             = -1;
        bool                    m_bLightBkg             = true;

        private ToolTip         m_oToolTip;
        private IContainer      components;

        public CameraSelector()
        {
            InitializeComponent();

            for (int i = 0; i < MAX_CAMERAS; i++)
            {
                m_bEnabled[i]   = true;
                m_sNames[i]     = "";
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_oToolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CameraSelector
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SkinColor.Bkg;
            this.Name = "CameraSelector";
            this.Size = new Size(400, 36);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows nCount buttons (1 to 64); the buttons keep their enabled state and names.
        /// </summary>
        public void SelectCameraCount(int nCount)
        {
            // Clamps the count to 0..64: 100 gives 64 and -3 gives 0. With 0, every button is
            // hidden and ResizeInternal lays out nothing.
            m_nCount = Math.Max(0, Math.Min(MAX_CAMERAS, nCount));

            // Buttons are created in index order, so each new button's index matches its position
            // in the list.
            while (m_oButtons.Count < m_nCount)
                CreateButton(m_oButtons.Count);

            for (int i = 0; i < m_oButtons.Count; i++)
                m_oButtons[i].Visible = (i < m_nCount);

            ResizeInternal();
        }

        public void EnableCamera(int nIndex, bool bEnable)
        {
            // An index at or past the current count is still stored and shows once
            // SelectCameraCount creates that button.
            if ((nIndex < 0) || (nIndex >= MAX_CAMERAS))
                return;

            m_bEnabled[nIndex] = bEnable;
            if (nIndex < m_oButtons.Count)
                m_oButtons[nIndex].Enabled = bEnable;
        }

        public void SetCameraName(int nIndex, string sName)
        {
            if ((nIndex < 0) || (nIndex >= MAX_CAMERAS))
                return;

            m_sNames[nIndex] = sName;
            if (nIndex < m_oButtons.Count)
                m_oToolTip.SetToolTip(m_oButtons[nIndex], sName);
        }

        /// <summary>
        /// Selects the camera without raising ButtonCamera.
        /// </summary>
        public void SelectCamera(int nIndex)
        {
            // There is no range check: -1 or an index past the count releases every button, and
            // GetSelectedCamera then returns that value as given.
            m_nSelected = nIndex;

            for (int i = 0; i < m_oButtons.Count; i++)
                m_oButtons[i].Pushed = (i == nIndex);
        }

        public int GetSelectedCamera()
        {
            return m_nSelected;
        }

        /// <summary>
        /// Light buttons stand out on the black of a video window; dark ones suit the grey dialogs.
        /// </summary>
        public void SetLightBkg(bool bLight)
        {
            m_bLightBkg = bLight;

            foreach (VstButtonV04 oButton in m_oButtons)
                oButton.BackColor = ButtonBackColor();
        }

        Color ButtonBackColor()
        {
            // Dark buttons take the control's own BackColor, so they blend into it.
            return m_bLightBkg ? SkinColor.GroupBox : this.BackColor;
        }

        void CreateButton(int nIndex)
        {
            VstButtonV04 oButton = new VstButtonV04();
            oButton.Name        = "BtnCamera" + nIndex.ToString();
            oButton.Text        = (nIndex + 1).ToString();
            oButton.CustomInt1  = nIndex;
            oButton.PushMode    = true;
            // A button created after SelectCamera comes up pushed if it is the selected one.
            oButton.Pushed      = (nIndex == m_nSelected);
            oButton.Enabled     = m_bEnabled[nIndex];
            oButton.BackColor   = ButtonBackColor();
            oButton.ButtonClick += new VstButtonV04.ButtonClickHandler(this.BtnCamera_ButtonClick);
            m_oToolTip.SetToolTip(oButton, m_sNames[nIndex]);

            m_oButtons.Add(oButton);
            // Adding the button to Controls is what shows it; ResizeInternal places it afterwards.
            this.Controls.Add(oButton);
        }

        void ResizeInternal()
        {
            if (m_nCount == 0)
                return;

            // Buttons share the width up to 40 pixels each and are packed from the left. At 400
            // pixels, 8 cameras gives 400/8 = 50, capped to 40, and the buttons end at 320. 16
            // cameras gives 25 each, filling the row.
            int nWidth = Math.Min(MAX_BUTTON_WIDTH, this.ClientSize.Width / m_nCount);
            for (int i = 0; i < m_nCount; i++)
                m_oButtons[i].SetBounds(i * nWidth, 0, nWidth, this.ClientSize.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeInternal();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Reapplies the button colour, since dark buttons copy BackColor and would otherwise
            // keep the old one.
            SetLightBkg(m_bLightBkg);
        }

        private void BtnCamera_ButtonClick(object sender, ButtonEventArgs e)
        {
            // CustomInt1 was set to the camera index in CreateButton.
            int nIndex = ((VstButtonV04)sender).CustomInt1;

            // The selection is updated before the event is raised, so a handler calling
            // GetSelectedCamera already sees the clicked camera.
            SelectCamera(nIndex);
            OnButtonCamera(new SimpleEventArgs(nIndex, 0));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
