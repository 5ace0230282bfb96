/*
 * A user control that paints its own text with GDI+. It supports optional one-pixel drop shadows,
 * separate disabled colours, and highlight or hot-track background fills. Text and colours live in
 * private fields, and most setters call RecreateHandle so the control is rebuilt and redrawn with
 * the new value. Drawing happens in DrawText, which is reached from OnPaint and also after the
 * base window procedure handles message 0x000F; it draws nothing until the Load event has set
 * m_bLoaded. A nested designer adds a baseline snap line, computed from the font's metrics, so the
 * label can be aligned with other controls in the form designer.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace GalraRo
{
	/// <summary>
	/// Summary description for VstLabelV01.
	/// </summary>

    [Designer(typeof(UserControlDesigner))]
	  public class VstLabelV01 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns the base designer's snap lines plus one baseline line. ParticipatesWithSnapLines
        /// must be true for the designer to ask for them.
        /// </summary>
        internal class UserControlDesigner : ControlDesigner
        {
            public override Boolean ParticipatesWithSnapLines
            {
                get
                {
                    return true;
                }
            }

            public override IList SnapLines
            {
                get
                {
                    System.Collections.Generic.List<SnapLine> list = new System.Collections.Generic.List<SnapLine>();
            
                    int iCnt = base.SnapLines.Count;
                    for (int i = 0; i < iCnt; ++i)
                    {
                        SnapLine line = (SnapLine)base.SnapLines[i];
                        list.Add(line);
                    }

                    int numerator = this.Control.Font.FontFamily.GetCellAscent(this.Control.Font.Style);
                    int denominator = this.Control.Font.FontFamily.GetCellDescent(
                        this.Control.Font.Style);
                    int fontlinespacing = this.Control.Font.FontFamily.GetLineSpacing(
                                                                      this.Control.Font.Style);

                    float ascentheight = (this.Control.Font.Size * numerator) / this.Control.Font.FontFamily.GetEmHeight(this.Control.Font.Style);
                    float descentheight = (this.Control.Font.Size * denominator) / 
                                           this.Control.Font.FontFamily.GetEmHeight(this.Control.Font.Style);
                    // The baseline offset is the font's line spacing scaled to its size, plus the
                    // scaled descent. For example, size 10 with em height 2048, line spacing 2458
                    // and descent 512 gives 12.0 + 2.5 = 14.5; adding descentLeading and
                    // truncating yields 15.
                    float lineheight = (this.Control.Font.Size * fontlinespacing) / 
                                        this.Control.Font.FontFamily.GetEmHeight(this.Control.Font.Style) + 
                                        descentheight;

                    float descentLeading = 0.5f;

                    // A small step adjustment by size: fonts under 9 move the line down 1, and
                    // each threshold reached at 20, 36, 48 and 72 moves it up 1. So size 40 ends
                    // at -2, and size 72 or more ends at -4.
                    int correction = 0;
                    float size = this.Control.Font.Size;
                    if (size < 9)
                    {
                        ++correction;
                    }

                    if (size >= 20)
                    {
                        --correction;
                    }

                    if (size >= 36)
                    {
                        --correction;
                    }

                    if (size >= 48)
                    {
                        --correction;
                    }

                    if (size >= 72)
                    {
                        --correction;
                    }

                    int baseline = (int)(lineheight + descentLeading) + correction;

                    list.Add(new SnapLine(SnapLineType.Baseline, baseline));

                    return list;
                }
            }
        }
        /// <summary>
        /// When set, OnPaintBackground leaves the background unpainted unless a highlight or
        /// hot-track fill applies.
        /// </summary>
        private bool m_bTransparent;
        private bool m_bShadowed;
        private bool m_bDisabledShadowed;
        private bool m_bHighlighted = false;
        private bool m_bHotTracked = false;
        /// <summary>
        /// Set only by the Load handler. DrawText returns early until it is true, so no text is
        /// drawn before the control has loaded.
        /// </summary>
        private bool m_bLoaded = false;
        private Color m_oDisabledForeColor = Color.FromArgb(172, 168, 153);
        private Color m_oDisabledShadowColor = Color.FromArgb(66, 66, 66);
        private Color m_oShadowColor = Color.FromArgb(66, 66, 66);
        private Color m_oHighlightBackColor = GalraRoDefines.SkinColor.Highlight();
        private Color m_oHotTrackBackColor = Color.FromArgb(110, 110, 110);
        private Color m_oForeColor = Color.White;
        /// <summary>
        /// Backing store for Text. The base Text is never written, so only this value is drawn.
        /// </summary>
        private string m_oText = "";

        private ContentAlignment textAlign = ContentAlignment.TopLeft;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public VstLabelV01()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();

			// The label never takes focus through the Tab key.
			this.TabStop = false;
		}

	    private void VstLabelV01_Load(object sender, System.EventArgs e)
        {
            m_bLoaded = true;
        }

      /// <summary>
      /// Highlight takes priority over hot-track, and each fills the whole client area with its
      /// colour. The normal background is drawn only when neither applies and the control is not
      /// transparent.
      /// </summary>
      protected override void OnPaintBackground(PaintEventArgs e) 
      {
        if (m_bHighlighted)
        {
            using (SolidBrush highlightBrush = new SolidBrush(m_oHighlightBackColor))
            {
                e.Graphics.FillRectangle(highlightBrush, this.ClientRectangle);
            }
        }
        else if (m_bHotTracked)
        {
            using (SolidBrush hotTrackBrush = new SolidBrush(m_oHotTrackBackColor))
            {
                e.Graphics.FillRectangle(hotTrackBrush, this.ClientRectangle);
            }
        }
        else if (!m_bTransparent)
        {
          base.OnPaintBackground(e);
        }
      }

      protected override void OnPaint(PaintEventArgs e) 
      {
        this.DrawText();
      }

      protected override void WndProc(ref System.Windows.Forms.Message m)
      {
        base.WndProc(ref m);
        // Once the base window procedure has handled message 0x000F, the text is drawn again so it
        // appears on top of whatever the base painting left on screen.
        if (m.Msg == 0x000F)
        {
          this.DrawText();
        }
      }

      /// <summary>
      /// Draws on a Graphics from CreateGraphics rather than the paint event's Graphics, which is
      /// why it can also be called from WndProc.
      /// </summary>
      private void DrawText() 
      {
        if (!m_bLoaded)
          return;

        if (m_oText == null)
          return;

        SolidBrush brush;
        
        if (this.Enabled)
          brush = new SolidBrush(this.ForeColor);
        else
          brush = new SolidBrush(this.DisabledForeColor);

        using (Graphics graphics = this.CreateGraphics())
        {
        // MeasureString supplies the line height. For non-empty text the width is replaced with
        // the tighter value from MeasureDisplayStringWidth, which drives horizontal placement.
        SizeF textSize = graphics.MeasureString(m_oText, this.Font);

        if (m_oText.Length > 0)
        {
          textSize.Width = (float) MeasureDisplayStringWidth(graphics, m_oText, this.Font);
        }

        // Top alignments keep yPos at 0. With a 60-pixel-high control and 17-pixel text, middle
        // gives (60 - 17) / 2 = 21.5 and bottom gives 43.
        float yPos = 0;
        switch (this.textAlign)
        {
          case ContentAlignment.MiddleLeft:
          case ContentAlignment.MiddleCenter:
          case ContentAlignment.MiddleRight:
            yPos = (this.Height - textSize.Height) / 2;
            break;
          case ContentAlignment.BottomLeft:
          case ContentAlignment.BottomCenter:
          case ContentAlignment.BottomRight:
            yPos = this.Height - textSize.Height;
            break;
        }

        // Left and right placement swap when RightToLeft is Yes. With a width of 213 and text 50
        // wide, centre gives 81.5 and right gives 163.
        float xPos = 0;
        switch (this.textAlign)
        {
          case ContentAlignment.TopLeft:
          case ContentAlignment.MiddleLeft:
          case ContentAlignment.BottomLeft:
            if (this.RightToLeft==RightToLeft.Yes)
              xPos = this.Width - textSize.Width;
            else
              xPos = 0;
            break;
          case ContentAlignment.TopCenter:
          case ContentAlignment.MiddleCenter:
          case ContentAlignment.BottomCenter:
            xPos = (this.Width - textSize.Width) / 2;
            break;
          case ContentAlignment.TopRight:
          case ContentAlignment.MiddleRight:
          case ContentAlignment.BottomRight:
            if (this.RightToLeft==RightToLeft.Yes)
              xPos = 0;
            else
              xPos = this.Width - textSize.Width;
            break;
        }
        
      
        // Shadows are drawn first, one pixel right and down, so the main text covers them. The
        // normal shadow is drawn only when enabled and the disabled shadow only when disabled, so
        // at most one appears.
        if (m_bShadowed && this.Enabled)
        {
          using (SolidBrush shadowBrush = new SolidBrush(this.ShadowColor))
          {
            graphics.DrawString(m_oText, this.Font, shadowBrush, xPos + 1, yPos + 1, StringFormat.GenericTypographic);
          }
        }

        if (m_bDisabledShadowed && !this.Enabled)
        {
          using (SolidBrush shadowBrush = new SolidBrush(this.DisabledShadowColor))
          {
            graphics.DrawString(m_oText, this.Font, shadowBrush, xPos + 1, yPos + 1, StringFormat.GenericTypographic);
          }
            }
        
        
        graphics.DrawString(m_oText, this.Font, brush, xPos, yPos, StringFormat.GenericTypographic);
        }
        brush.Dispose();
            
      }

     // Returns the width needed to display a string
     private static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font) 
     {
       // Measures the whole string as one character range inside a 1000 by 1000 layout box and
       // returns the right edge of its bounds plus one, truncated; a right edge of 49.3 gives 50.
       StringFormat format = new StringFormat();
       RectangleF rect = new RectangleF(0, 0, 1000, 1000);
       CharacterRange[] ranges = { new CharacterRange(0, text.Length) };

       format.SetMeasurableCharacterRanges(ranges);

       Region[] regions = graphics.MeasureCharacterRanges(text, font, rect, format);
       RectangleF boundsF = regions[0].GetBounds(graphics);
       foreach (Region region in regions)
       {
         region.Dispose();
       }
       format.Dispose();

       return (int) (boundsF.Right + 1.0f);
     }

     [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public override string Text
     {
       set
       {
         // Only a changed value is stored and triggers RecreateHandle, so assigning the same text
         // does not rebuild the window.
         if (value != m_oText)
         {
           m_oText = value;
           RecreateHandle();
         }
       }
       get 
       {
         return m_oText;
       }
     }

        /// <summary>
        /// Highlighted and HotTracked repaint at once with Refresh. When both are true,
        /// OnPaintBackground gives Highlighted priority.
        /// </summary>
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

     [DefaultValue(false), Category("Appearance"), Description("The text shadow"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public bool Shadowed
     {
       set
       {
         m_bShadowed = value;
         RecreateHandle();
       }
       get 
       {
         return m_bShadowed;
       }
     }

     [DefaultValue(false), Category("Appearance"), Description("The disabled text shadow"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public bool DisabledShadowed
     {
       set
       {
         m_bDisabledShadowed = value;
         RecreateHandle();
       }
       get 
       {
         return m_bDisabledShadowed;
       }
     }

     [DefaultValue(typeof(Color), "172; 168; 153"), Category("Appearance"), Description("The disabled text color"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public Color DisabledForeColor
     {
       set
       {
         m_oDisabledForeColor = value;
         RecreateHandle();
       }
       get 
       {
         return m_oDisabledForeColor;
       }
     }

     [DefaultValue(typeof(Color), "99; 99; 99"), Category("Appearance"), Description("The disabled text shadow color"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public Color DisabledShadowColor
     {
       set
       {
         m_oDisabledShadowColor = value;
         RecreateHandle();
       }
       get 
       {
         return m_oDisabledShadowColor;
       }
     }

     [DefaultValue(typeof(Color), "99; 99; 99"), Category("Appearance"), Description("The text shadow color"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public Color ShadowColor
     {
       set
       {
         m_oShadowColor = value;
         RecreateHandle();
       }
       get 
       {
         return m_oShadowColor;
       }
     }

     /// <summary>
     /// ForeColor is kept in a private field, so base.ForeColor keeps its own value and DrawText
     /// reads this one.
     /// </summary>
     [DefaultValue(typeof(Color), "255; 255; 255"), Category("Appearance"), Description("The text fore color"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public override Color ForeColor
     {
       set
       {
         m_oForeColor = value;
         RecreateHandle();
       }
       get 
       {
         return m_oForeColor;
       }
     }

     [DefaultValue(typeof(Color), "49; 106; 197"), Category("Appearance"), Description("The highlight color when selected"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
     public Color HighlightBackColor
     {
       set
       {
         m_oHighlightBackColor = value;
         RecreateHandle();
       }
       get 
       {
         return m_oHighlightBackColor;
       }
     }

     public Color HotTrackBackColor
     {
         set
         {
             m_oHotTrackBackColor = value;
             RecreateHandle();
         }
         get
         {
             return m_oHotTrackBackColor;
         }
     }

     /// <summary>
     /// RightToLeft and Font still store their values in the base property, and add RecreateHandle
     /// so the new layout or font is redrawn. The designer's baseline snap line also reads this
     /// Font.
     /// </summary>
     public override RightToLeft RightToLeft
     {
       set
       {
         base.RightToLeft = value;
         RecreateHandle();
       }
       get 
       {
         return base.RightToLeft;
       }
     }

     public override Font Font
     {
       set
       {
         base.Font = value;
         RecreateHandle();
       }
       get 
       {
         return base.Font;
       }
     }


    
        /// <summary>
        /// Read only by DrawText, which handles all nine ContentAlignment values.
        /// </summary>
        public ContentAlignment TextAlign
        {
            set
            {
                this.textAlign = value;
                RecreateHandle();
            }

            get
            {
                return textAlign;
            }
        }

	
	    /// <summary>
	    /// Invalidate followed by Update repaints synchronously, so the switch between normal and
	    /// disabled colours shows at once.
	    /// </summary>
	    private void VstLabelV01_EnabledChanged(object sender, System.EventArgs e)
        {
            this.Invalidate();
            this.Update();
        }

        private void VstLabelV01_VisibleChanged(object sender, System.EventArgs e)
        {
            this.Invalidate();
            this.Update();
        }

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // VstLabelV01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VstLabelV01";
            this.Size = new System.Drawing.Size(213, 60);
            this.Load += new System.EventHandler(this.VstLabelV01_Load);
            this.VisibleChanged += new System.EventHandler(this.VstLabelV01_VisibleChanged);
            this.EnabledChanged += new System.EventHandler(this.VstLabelV01_EnabledChanged);
            this.ResumeLayout(false);

		}
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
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
