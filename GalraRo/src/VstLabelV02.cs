/*
 * A Label subclass that replaces the base text and background painting with skin colours and
 * optional highlight or hot-track fills. Construction first applies defaults in SetDefaultValues,
 * then InitializeComponent creates the component container that Dispose later releases. OnPaint
 * draws the text with TextRenderer, using flags that GetFormattingFlags builds from TextAlign and
 * WordWrap. Every appearance setter calls Refresh so changes show at once.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraRo
{
	/// <summary>
	/// Summary description for VstLabelV02.
	/// </summary>
	public class VstLabelV02 : System.Windows.Forms.Label
    {
        /// <summary>
        /// Held for the DisabledForeColor property; painting of disabled text takes the skin's
        /// TextDisabled colour.
        /// </summary>
        private Color m_oDisabledForeColor = Color.FromArgb(172, 168, 153);
        private Color m_oHighlightBackColor = GalraRoDefines.SkinColor.Highlight();
        private Color m_oHotTrackBackColor = Color.FromArgb(110, 110, 110);
        private bool m_bHighlighted = false;
        private bool m_bHotTracked = false;
        private bool m_bWordWrap = false;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public VstLabelV02()
		{
            SetDefaultValues();

			// This call is required by the Windows.Forms Designer.
            InitializeComponent();

		}

        /// <summary>
        /// Adds the label to the given container, so the container owns it and disposes it with its
        /// other components.
        /// </summary>
        public VstLabelV02(IContainer container) : base()
        {
            SetDefaultValues();

            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// AutoSize is cleared on the base directly, because the override ignores assignments in
        /// design mode. If the Semibold family is not installed, the Font constructor substitutes
        /// another family; the name check detects this and falls back to Tahoma 9.75.
        /// </summary>
        private void SetDefaultValues()
        {
            base.AutoSize = false;
            string strFont = "Segoe UI Semibold";
            this.Font = new Font(strFont, 10.0f, FontStyle.Regular);
            if (this.Font.Name != strFont)
            {
                this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
            }

            this.ForeColor = GalraRoDefines.SkinColor.Text;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base OnPaint is not called, so only this TextRenderer drawing appears. The
            // colour is the skin's Text or TextDisabled value, chosen by Enabled.
            TextFormatFlags flags = GetFormattingFlags();

            if (this.Enabled)
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, GalraRoDefines.SkinColor.Text, flags);
            else
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, GalraRoDefines.SkinColor.TextDisabled, flags);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Highlight takes priority over hot-track, and the base background is painted only
            // when neither is set.
            if (m_bHighlighted)
            {
                using (SolidBrush oBrush = new SolidBrush(m_oHighlightBackColor))
                    e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
            }
            else if (m_bHotTracked)
            {
                using (SolidBrush oBrush = new SolidBrush(m_oHotTrackBackColor))
                    e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        public Color DisabledForeColor
        {
            get
            {
                return m_oDisabledForeColor;
            }
            set
            {
                m_oDisabledForeColor = value;
                this.Refresh();
            }
        }

        public Color HighlightBackColor
        {
            get
            {
                return m_oHighlightBackColor;
            }
            set
            {
                m_oHighlightBackColor = value;
                this.Refresh();
            }
        }

        public Color HotTrackBackColor
        {
            get
            {
                return m_oHotTrackBackColor;
            }
            set
            {
                m_oHotTrackBackColor = value;
                this.Refresh();
            }
        }

        public bool Highlighted
        {
            get
            {
                return m_bHighlighted;
            }
            set
            {
                m_bHighlighted = value;
                this.Refresh();
            }
        }

        public bool HotTracked
        {
            get
            {
                return m_bHotTracked;
            }
            set
            {
                m_bHotTracked = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Affects only painting, through the WordBreak flag added in GetFormattingFlags; Refresh
        /// redraws with the new flags.
        /// </summary>
        [DefaultValue(false), Description("Indicates if lines are automatically word-wrapped for multiline.")]
        public bool WordWrap
        {
            get
            {
                return m_bWordWrap;
            }
            set
            {
                m_bWordWrap = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Hidden from the property grid, and assignments are ignored in design mode, so the
        /// designer cannot switch the label to auto-size. At run time the value passes through to
        /// the base.
        /// </summary>
        [DefaultValue(false), Browsable(false)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                if (!this.DesignMode)
                    base.AutoSize = value;
            }
        }

        /// <summary>
        /// Maps each ContentAlignment to horizontal and vertical TextFormatFlags, with Default
        /// covering top-left; for example, MiddleRight gives Right | VerticalCenter. When WordWrap
        /// is set, WordBreak is added so long lines wrap at the client width.
        /// </summary>
        private TextFormatFlags GetFormattingFlags()
        {
            TextFormatFlags result = TextFormatFlags.Default;
            switch (this.TextAlign)
            {
                case ContentAlignment.TopLeft: 
                    result = TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopCenter: 
                    result = TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight: 
                    result = TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleLeft: 
                    result = TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleCenter: 
                    result = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight: 
                    result = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.BottomLeft: 
                    result = TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomCenter: 
                    result = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomRight: 
                    result = TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
            }
            if (this.m_bWordWrap)
            {
                result |= TextFormatFlags.WordBreak;
            }
            return result;
        }
        #region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the container created in InitializeComponent before the base Label cleans
			// up.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
