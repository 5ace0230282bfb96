/*
 * Split mode buttons: single view (mode 0), grid (mode 1) and, when ButtonMultiVisible, hybrid
 * (mode 2). The pushed button shows the current mode; a click on another one makes its mode
 * current and raises SplitChanged with the mode in nParam1, while SetSplitMode changes the mode
 * silently.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;
using GarneNix;

namespace GalraRo
{
    public class SplitButtons : UserControl
    {
        public delegate void SplitChangedHandler(object sender, SimpleEventArgs e);

        /// <summary>
        /// Raised when a click changes the mode; nParam1 is the new mode.
        /// </summary>
        public event SplitChangedHandler SplitChanged;
        protected virtual void OnSplitChanged(SimpleEventArgs e)
        {
            if (SplitChanged != null)
                SplitChanged(this, e);
        }

        int                     m_nSplitMode            = 0;
        bool                    m_bButtonMultiVisible   = true;

        private VstButtonV04    BtnSingle;
        private VstButtonV04    BtnGrid;
        private VstButtonV04    BtnMulti;

        public SplitButtons()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BtnSingle = new VstButtonV04();
            this.BtnGrid = new VstButtonV04();
            this.BtnMulti = new VstButtonV04();
            this.SuspendLayout();
            // 
            // BtnSingle
            // 
            this.BtnSingle.CustomInt1 = 0;
            this.BtnSingle.Name = "BtnSingle";
            this.BtnSingle.Picture = Properties.Resources.split1;
            this.BtnSingle.PushMode = true;
            this.BtnSingle.Pushed = true;
            this.BtnSingle.ButtonClick += new VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // BtnGrid
            // 
            this.BtnGrid.CustomInt1 = 1;
            this.BtnGrid.Name = "BtnGrid";
            this.BtnGrid.Picture = Properties.Resources.split2;
            this.BtnGrid.PushMode = true;
            this.BtnGrid.ButtonClick += new VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // BtnMulti
            // 
            this.BtnMulti.CustomInt1 = 2;
            this.BtnMulti.Name = "BtnMulti";
            this.BtnMulti.Picture = Properties.Resources.split3;
            this.BtnMulti.PushMode = true;
            this.BtnMulti.ButtonClick += new VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // SplitButtons
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SkinColor.Bkg;
            this.Controls.Add(this.BtnSingle);
            this.Controls.Add(this.BtnGrid);
            this.Controls.Add(this.BtnMulti);
            this.Name = "SplitButtons";
            this.Size = new Size(145, 50);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the hybrid (mode 2) button.
        /// </summary>
        [DefaultValue(true)]
        public bool ButtonMultiVisible
        {
            get { return m_bButtonMultiVisible; }
            set
            {
                m_bButtonMultiVisible = value;
                BtnMulti.Visible = value;
                ResizeInternal();
            }
        }

        /// <summary>
        /// Pushes the mode's button without raising SplitChanged.
        /// </summary>
        public void SetSplitMode(int nMode)
        {
            m_nSplitMode = nMode;

            BtnSingle.Pushed    = (nMode == 0);
            BtnGrid.Pushed      = (nMode == 1);
            BtnMulti.Pushed     = (nMode == 2);
        }

        public int GetSplitMode()
        {
            return m_nSplitMode;
        }

        /// <summary>
        /// Stress test: acts as a click on one of the visible buttons, drawn at random.
        /// </summary>
        public void TestRandomAction(ref Random oRandom)
        {
            int nMode = oRandom.Next(0, m_bButtonMultiVisible ? 3 : 2);
            if (nMode != m_nSplitMode)
                ChangeMode(nMode);
        }

        void ChangeMode(int nMode)
        {
            SetSplitMode(nMode);
            OnSplitChanged(new SimpleEventArgs(nMode, 0));
        }

        /// <summary>
        /// The visible buttons share the width equally.
        /// </summary>
        void ResizeInternal()
        {
            int nCount = m_bButtonMultiVisible ? 3 : 2;
            int nWidth = this.ClientSize.Width / nCount;

            BtnSingle.SetBounds(0, 0, nWidth, this.ClientSize.Height);
            BtnGrid.SetBounds(nWidth, 0, nWidth, this.ClientSize.Height);
            BtnMulti.SetBounds(2 * nWidth, 0, nWidth, this.ClientSize.Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeInternal();
        }

        /// <summary>
        /// A pushed button ignores clicks, so this runs only for another mode.
        /// </summary>
        private void Btn_ButtonClick(object sender, ButtonEventArgs e)
        {
            ChangeMode(((VstButtonV04)sender).CustomInt1);
        }
    }
}
