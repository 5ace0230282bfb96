/*
 * Modal skinned message box: a borderless form in the skin colours with the title, the icon of the
 * code (MsgBoxIcon1 to MsgBoxIcon4), the description and its buttons. The int codes, MsgBoxIcon,
 * GalraRoDefines.MessageBoxIcon and enType share one set of numbers (1 question, 2 warning,
 * 3 information, 4 error): a question shows Yes and No and ShowModal returns true for Yes; every
 * other code shows OK and returns true. Enter picks Yes or OK, Escape picks No or OK. In embedded
 * mode, or without an owner, the box has no parent form and stays on top, centred on the screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GalraRoDefines;

namespace GalraRo
{
    /// <summary>
    /// The constructor is private, so a box can be built only through ShowModal, which also
    /// disposes it.
    /// </summary>
    public class MsgBox : Form
    {
        /// <summary>
        /// Message kinds, on the MsgBoxIcon codes.
        /// </summary>
        public enum enType
        {
            /// <summary>
            /// Only two kinds exist, with values equal to the Question and Error codes, so
            /// (int)enType.MT_ERROR can be passed as nIcon.
            /// </summary>
            MT_INFOYESNO = 1,
            MT_ERROR = 4
        }

        private const int       BOX_WIDTH               = 420;
        private const int       MARGIN                  = 16;

        private Label           m_oTitle;
        private PictureBox      m_oIcon;
        private Label           m_oDesc;
        private VstButtonV04    m_oBtnYes;
        private VstButtonV04    m_oBtnNo;
        private VstButtonV04    m_oBtnOk;
        /// <summary>
        /// Decides which buttons are shown, what Enter and Escape mean in ProcessDialogKey, and how
        /// ShowModal turns the result into a bool.
        /// </summary>
        private bool            m_bQuestion;

        private MsgBox(string sTitle, string sDesc, int nIcon)
        {
            InitializeComponent();

            // Every code other than 1, including 0 or 5, counts as not a question and gets the OK
            // button.
            m_bQuestion = (nIcon == (int)MsgBoxIcon.Question);
            m_oTitle.Text = sTitle ?? "";
            m_oDesc.Text = sDesc ?? "";
            // An unknown code yields null, which leaves the icon area empty.
            m_oIcon.Image = GetIconImage(nIcon);
            m_oBtnYes.Visible = m_bQuestion;
            m_oBtnNo.Visible = m_bQuestion;
            m_oBtnOk.Visible = !m_bQuestion;
            // Has to run after the description text is set, because ArrangeLayout measures that
            // text.
            ArrangeLayout();
        }

        private void InitializeComponent()
        {
            this.m_oTitle = new Label();
            this.m_oIcon = new PictureBox();
            this.m_oDesc = new Label();
            this.m_oBtnYes = new VstButtonV04();
            this.m_oBtnNo = new VstButtonV04();
            this.m_oBtnOk = new VstButtonV04();
            ((System.ComponentModel.ISupportInitialize)(this.m_oIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oTitle
            // 
            this.m_oTitle.Font = new Font("Segoe UI Semibold", 11.25f);
            this.m_oTitle.ForeColor = SkinColor.Text;
            this.m_oTitle.Location = new Point(MARGIN, 10);
            this.m_oTitle.Name = "m_oTitle";
            this.m_oTitle.Size = new Size(BOX_WIDTH - 2 * MARGIN, 24);
            // 
            // m_oIcon
            // 
            this.m_oIcon.Location = new Point(MARGIN, 44);
            this.m_oIcon.Name = "m_oIcon";
            this.m_oIcon.Size = new Size(32, 32);
            this.m_oIcon.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // m_oDesc
            // 
            this.m_oDesc.ForeColor = SkinColor.Text;
            this.m_oDesc.Location = new Point(MARGIN + 32 + 12, 44);
            this.m_oDesc.Name = "m_oDesc";
            this.m_oDesc.Size = new Size(BOX_WIDTH - 2 * MARGIN - 44, 32);
            // 
            // m_oBtnYes
            // 
            this.m_oBtnYes.Name = "m_oBtnYes";
            this.m_oBtnYes.Text = "Yes";
            this.m_oBtnYes.ButtonClick += new VstButtonV04.ButtonClickHandler(this.m_oBtnYes_ButtonClick);
            // 
            // m_oBtnNo
            // 
            this.m_oBtnNo.Name = "m_oBtnNo";
            this.m_oBtnNo.Text = "No";
            this.m_oBtnNo.ButtonClick += new VstButtonV04.ButtonClickHandler(this.m_oBtnNo_ButtonClick);
            // 
            // m_oBtnOk
            // 
            this.m_oBtnOk.Name = "m_oBtnOk";
            this.m_oBtnOk.Text = "OK";
            this.m_oBtnOk.ButtonClick += new VstButtonV04.ButtonClickHandler(this.m_oBtnOk_ButtonClick);
            // 
            // MsgBox
            // 
            this.BackColor = SkinColor.Bkg;
            this.ClientSize = new Size(BOX_WIDTH, 140);
            this.Controls.Add(this.m_oTitle);
            this.Controls.Add(this.m_oIcon);
            this.Controls.Add(this.m_oDesc);
            this.Controls.Add(this.m_oBtnYes);
            this.Controls.Add(this.m_oBtnNo);
            this.Controls.Add(this.m_oBtnOk);
            this.Font = new Font("Segoe UI", 9.75f);
            this.ForeColor = SkinColor.Text;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_oIcon)).EndInit();
            this.ResumeLayout(false);
        }

        private static Image GetIconImage(int nIcon)
        {
            switch (nIcon)
            {
                case 1: return Properties.Resources.MsgBoxIcon1;
                case 2: return Properties.Resources.MsgBoxIcon2;
                case 3: return Properties.Resources.MsgBoxIcon3;
                case 4: return Properties.Resources.MsgBoxIcon4;
                default: return null;
            }
        }

        /// <summary>
        /// Fits the description's height and puts the buttons in the bottom right corner.
        /// </summary>
        private void ArrangeLayout()
        {
            // A height of 0 in the proposed size lets the label wrap within its fixed width and
            // report the height it needs. The minimum of 32 matches the icon. For short text, the
            // icon bottom of 44 + 32 = 76 puts the buttons at 76 + 16 = 92.
            int nDescHeight = m_oDesc.GetPreferredSize(new Size(m_oDesc.Width, 0)).Height;
            m_oDesc.Height = Math.Max(32, nDescHeight);
            int nButtonTop = Math.Max(m_oIcon.Bottom, m_oDesc.Bottom) + MARGIN;
            int nRight = BOX_WIDTH - MARGIN;
            // OK and No share the same spot, which works because only one of the two button sets
            // is visible.
            m_oBtnOk.Location = new Point(nRight - m_oBtnOk.Width, nButtonTop);
            m_oBtnNo.Location = new Point(nRight - m_oBtnNo.Width, nButtonTop);
            // Yes sits 8 pixels to the left of No.
            m_oBtnYes.Location = new Point(m_oBtnNo.Left - 8 - m_oBtnYes.Width, nButtonTop);
            // Replaces the fixed 140-pixel height from InitializeComponent: the button top plus
            // the button height plus a 12-pixel bottom margin.
            this.ClientSize = new Size(BOX_WIDTH, nButtonTop + m_oBtnOk.Height + 12);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The form has no border style, so a one-pixel frame is drawn inside the client area.
            using (Pen oPen = new Pen(SkinColor.GroupBox))
                e.Graphics.DrawRectangle(oPen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
        }

        /// <summary>
        /// Enter and Escape are handled here before any button sees them. Setting DialogResult on a
        /// modal form closes it.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.DialogResult = m_bQuestion ? DialogResult.Yes : DialogResult.OK;
                return true;
            }
            if (keyData == Keys.Escape)
            {
                this.DialogResult = m_bQuestion ? DialogResult.No : DialogResult.OK;
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void m_oBtnYes_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            // Setting DialogResult closes the modal box, and ShowDialog then returns this value.
            this.DialogResult = DialogResult.Yes;
        }

        private void m_oBtnNo_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void m_oBtnOk_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shows the box modally and returns the user's choice: true for Yes, false for No; true
        /// for a box with OK. Without embedded mode the owner is the parent form.
        /// </summary>
        public static bool ShowModal(string sTitle, string sDesc, int nIcon, IWin32Window oOwner, bool bEmbedded)
        {
            // The using block disposes the form once ShowDialog returns, because a modal form is
            // not disposed by closing it.
            using (MsgBox oBox = new MsgBox(sTitle, sDesc, nIcon))
            {
                DialogResult nResult;
                // With no parent form, TopMost keeps the box from opening behind other windows.
                if (bEmbedded || oOwner == null)
                {
                    oBox.StartPosition = FormStartPosition.CenterScreen;
                    oBox.TopMost = true;
                    nResult = oBox.ShowDialog();
                }
                else
                {
                    oBox.StartPosition = FormStartPosition.CenterParent;
                    nResult = oBox.ShowDialog(oOwner);
                }
                // For a question, any result other than Yes, such as Cancel when the form is
                // closed another way, gives false. An OK box always returns true.
                return oBox.m_bQuestion ? (nResult == DialogResult.Yes) : true;
            }
        }

        /// <summary>
        /// Both overloads pass no owner, so they always use the centred, topmost branch.
        /// </summary>
        public static bool ShowModal(string sTitle, string sDesc, int nIcon, bool bEmbedded)
        {
            return ShowModal(sTitle, sDesc, nIcon, null, bEmbedded);
        }

        public static bool ShowModal(string sTitle, string sDesc, MsgBoxIcon nIcon, bool bEmbedded)
        {
            return ShowModal(sTitle, sDesc, (int)nIcon, null, bEmbedded);
        }
    }
}
