/*
 * Draws a group box with a one-pixel frame in the skin colour and a caption that is either painted
 * directly or shown by an embedded VstCheckBoxV01, depending on CheckBoxMode. The inner Label is
 * always hidden and only holds the caption text, font, position and auto-sized width that OnPaint
 * and EnableControls read. Text and font changes are copied into both children, and EnableControls
 * then resizes the check box and repaints. When the embedded check box reports a change, the group
 * box raises it again as its own CheckedChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraRo
{
	public class VstGroupBoxV01 : GroupBox
	{
		public delegate void CheckedChangedHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised only from check1_CheckedChanged, so listeners see the embedded check box's
		/// toggles with this group box as the sender.
		/// </summary>
		public event CheckedChangedHandler CheckedChanged;
		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (CheckedChanged != null)
				CheckedChanged(this, e);
		}
		
		private System.Drawing.SolidBrush m_oTextBrush = new SolidBrush(GalraRoDefines.SkinColor.GroupBoxText);
		private System.Drawing.SolidBrush m_oDisabledTextBrush = new SolidBrush(GalraRoDefines.SkinColor.GroupBoxTextDisabled);

        /// <summary>
        /// False by default, so a new group box paints its caption as plain text and keeps the
        /// check box hidden.
        /// </summary>
        private bool m_bCheckBoxMode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private VstCheckBoxV01 check1;

        public VstGroupBoxV01()
		{
			InitializeComponent();

            label1.Text = this.Text;

            check1.Text = this.Text;

            EnableControls();
		}

        protected override void OnPaint(PaintEventArgs e) 
        {
	        try
	        {
                //outer border around group box
		        Pen pen = new Pen(GalraRoDefines.SkinColor.GroupBox);

                //get y coordinate of top of label
                int nY = (label1.Height / 2) - this.label1.Top - 2;
                // nY comes from the hidden label's height and top. With a 16-pixel label at top 0
                // it is 8 - 0 - 2 = 6, so the top edge is drawn at y = 8, through the middle of
                // the caption. In the designer it moves down 2 more, to y = 10.
                if (this.DesignMode)
                    nY += 2;

                e.Graphics.DrawLine(pen, new Point(0, nY + 2), new Point(this.Size.Width - 1, nY + 2));
                e.Graphics.DrawLine(pen, new Point(0, nY + 2), new Point(0, this.Size.Height - 1));

                int nHeight = 0;

                nHeight = this.Size.Height - 1;
        		
                e.Graphics.DrawLine(pen, new Point(0, nHeight), new Point(this.Size.Width - 1, nHeight));
                e.Graphics.DrawLine(pen, new Point(this.Size.Width - 1, nY + 2), new Point(this.Size.Width - 1, nHeight));
                pen.Dispose();
			
		        //draw background of label, this makes the label background a solid color
		        // we do this because the label drawing doesnt display (bug when drawing with semi-transparent brush overwrites)
		        Rectangle rectLabelRectangle = new Rectangle(this.label1.Location, this.label1.Size);
		        using (System.Drawing.SolidBrush oBackBrush = new System.Drawing.SolidBrush(this.BackColor))
		            e.Graphics.FillRectangle(oBackBrush, rectLabelRectangle);

                // In check-box mode check1 draws the caption itself. Otherwise the text is drawn
                // here at the check box's position in check1's font, so both modes line up. For
                // example, Left 11 and Top -2 give a draw point of (11, 1).
                if (!this.m_bCheckBoxMode)
                {
                    System.Drawing.Brush oTextBrush = m_oTextBrush;
                    if (!this.Enabled)
                    {
                        oTextBrush = m_oDisabledTextBrush;
                    }
                    e.Graphics.DrawString(this.label1.Text, check1.CheckBoxFont, oTextBrush, (float)check1.Left, (float)(check1.Top + 3), System.Drawing.StringFormat.GenericTypographic);
                }
	        }
	        catch (System.Exception excp)
	        {
                // Any exception during painting stops the rest of the drawing and is not rethrown;
                // its message is only held in a local.
                string strMessage = excp.Message;
	        }
        }

        /// <summary>
        /// label1 stays hidden in both modes and serves as a measuring reference: check1 is made 16
        /// pixels wider than the auto-sized label, so a 62-pixel caption gives a 78-pixel check
        /// box. Refresh after Invalidate repaints at once.
        /// </summary>
        private void EnableControls()
        {
            label1.Visible = false;
            check1.Visible = this.m_bCheckBoxMode;
            check1.Width = label1.Width + 16;
            this.Invalidate();
            this.Refresh();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            label1.Text = this.Text;

            check1.Text = this.Text;

            EnableControls();

            base.OnTextChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            EnableControls();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// The getter returns check1's font. The setter also updates label1, because the check box
        /// width is derived from the label's auto-sized width.
        /// </summary>
        public Font TextFont
        {
            get
            {
                return check1.CheckBoxFont;
            }
            set
            {
                label1.Font = value;
                label1.Refresh();

                check1.CheckBoxFont = value;

                EnableControls();
            }
        }

        public bool CheckBoxMode
        {
            set
            {
                m_bCheckBoxMode = value;
                EnableControls();
            }
            get
            {
                return m_bCheckBoxMode;
            }
        }

        public bool RadioButtonMode
        {
            get
            {
                return check1.RadioButtonMode;
            }
            set
            {
                check1.RadioButtonMode = value;
            }
        }

        public bool Checked
        {
            get
            {
                return check1.Checked;
            }
            set
            {
                check1.Checked = value;
            }
        }

        private void check1_CheckedChanged(object sender, System.EventArgs e)
        {
            OnCheckedChanged(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                m_oTextBrush.Dispose();
                m_oDisabledTextBrush.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.check1 = new GalraRo.VstCheckBoxV01();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "GroupBox";
            this.label1.Font = new Font("Segoe UI", 9.75f);
            // 
            // check1
            // 
            this.check1.Alignment = GalraRo.VstCheckBoxV01.CheckAlignment.Left;
            this.check1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.check1.CheckBoxFont = new Font("Segoe UI", 9.75f);
            this.check1.Highlighted = false;
            this.check1.Location = new System.Drawing.Point(11, -2);
            this.check1.MaximumSize = new System.Drawing.Size(9999, 22);
            this.check1.MinimumSize = new System.Drawing.Size(11, 22);
            this.check1.Name = "check1";
            this.check1.RadioButtonMode = false;
            this.check1.Size = new System.Drawing.Size(62, 22);
            this.check1.TabIndex = 0;
            this.check1.Text = "check1";
            this.check1.CheckedChanged += new VstCheckBoxV01.CheckedChangedHandler(this.check1_CheckedChanged);
            // 
            // VstGroupBoxV01
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.check1);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
