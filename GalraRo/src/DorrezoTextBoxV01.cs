/*
 * Wraps a borderless inner TextBoxEx inside a fixed-height UserControl that paints a one-pixel
 * underline along its bottom edge, picking the pen from Enabled and from whether the inner box has
 * focus. Public properties keep their values in fields and forward them to the inner box. The Load
 * handler re-applies font, colours, size, hint, text and casing, and m_bLoaded holds back most
 * layout and colour work until then. A change of Enabled rebuilds the inner box so it can switch
 * owner-drawing on or off, copying its state across. Key handlers filter characters for numeric
 * input and raise EnterKey and EscKey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

using System.Windows.Forms;
using System.Drawing;

using GalraRoDefines;
namespace GalraRo
{
  /// <summary>
  /// The nested designer keeps the base snap lines and adds a baseline snap line so the control can
  /// be aligned in the forms designer.
  /// </summary>
  [System.ComponentModel.DesignerAttribute(typeof(UserControlDesigner))]
  public class DorrezoTextBoxV01 : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Raised from the inner box's KeyDown when Return is pressed; PreventDing does not stop it,
    /// because that only marks the later KeyPress as handled.
    /// </summary>
    public event EventHandler EnterKey;
    protected virtual void OnEnterKey(EventArgs e)
    {
      if (EnterKey != null) EnterKey(this, e);
    }

    /// <summary>
    /// Raised for Escape in the same way as EnterKey.
    /// </summary>
    public event EventHandler EscKey;
    protected virtual void OnEscKey(EventArgs e)
    {
      if (EscKey != null) EscKey(this, e);
    }

    /// <summary>
    /// Stays false until the Load event; setters and ResizeInternal check it so they do not lay out
    /// or recolour before the control is loaded.
    /// </summary>
    private bool m_bLoaded = false;

    /// <summary>
    /// The inner editing box; RecreateTextBox replaces it whenever Enabled changes, so a reference
    /// to it must not be kept.
    /// </summary>
    TextBoxEx textBox1;
    /// <summary>
    /// Mirror of the inner box's text, kept in step by textBox1_TextChanged and written back into
    /// the box on Load.
    /// </summary>
    private string m_sText = "";
    private bool m_bNumericOnly = false;
    private bool m_bAllowDecimal = false;
    private bool m_bPreventDing = false;
    private bool m_bLabelMode = false;
    private bool m_bReadOnly = false;
    private Color m_oBackColor = GalraRoDefines.SkinColor.Bkg;
    private Color m_oBoxBackColor = GalraRoDefines.SkinColor.Bkg;
    private Color m_oDisabledBoxBackColor = GalraRoDefines.SkinColor.Bkg;
    private Color m_oLabelModeBackColor = GalraRoDefines.SkinColor.Bkg;
    private string m_sHint = "";
    private CharacterCasing m_nCharacterCasing = CharacterCasing.Normal;

    /// <summary>
    /// Underline pens chosen by the Paint handler: normal, focused (the inner box has focus) and
    /// disabled.
    /// </summary>
    private System.Drawing.Pen m_oPenBorder = new Pen(GalraRoDefines.SkinColor.Underline);
    private System.Drawing.Pen m_oPenBorderFocused = new Pen(GalraRoDefines.SkinColor.Highlight());
    private System.Drawing.Pen m_oPenBorderDisabled = new Pen(GalraRoDefines.SkinColor.UnderlineDisabled);
    private System.Drawing.Font m_oTextBoxFont = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Regular);
    /// <summary>
    /// Height of the whole control, kept at the inner box height plus 6 by the TextBoxFont setter;
    /// the minimum and maximum sizes pin Height to it.
    /// </summary>
    private int m_nControlHeight = 23;
    private int m_nTextBoxHeight = 16;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Order matters: the inner box must exist before TextBoxFont is set, because the setter writes
    /// to textBox1.Font.
    /// </summary>
    public DorrezoTextBoxV01()
    {
      m_sText = "";
      m_bNumericOnly = false;
      m_bAllowDecimal = false;
      m_bLabelMode = false;
      m_bReadOnly = false;

      m_oBackColor = GalraRoDefines.SkinColor.Bkg;
      m_oBoxBackColor = GalraRoDefines.SkinColor.Bkg;
      m_oDisabledBoxBackColor = GalraRoDefines.SkinColor.Bkg;
      m_oLabelModeBackColor = GalraRoDefines.SkinColor.Bkg;

      InitializeComponent();
      this.RecreateTextBox();
      this.TextBoxFont = m_oTextBoxFont; //calls internal resize
      this.Size = new System.Drawing.Size(100, m_nControlHeight);
      this.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
      this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
    }

    /// <summary>
    /// Builds a fresh TextBoxEx whose drawing mode follows the current Enabled state. It copies
    /// password char, hint, text, colour, length limit, read-only, bounds and font from the
    /// previous box, attaches the three handlers, then adds the new box before removing the old
    /// one.
    /// </summary>
    private void RecreateTextBox()
    {
      // Passing !Enabled turns on UserPaint, so disabled text is drawn by TextBoxEx.OnPaint in the
      // disabled text colour.
      TextBoxEx oNewTextBox = new TextBoxEx(!this.Enabled);

      oNewTextBox.BackColor = GalraRoDefines.SkinColor.Bkg;
      oNewTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      oNewTextBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      oNewTextBox.ForeColor = GalraRoDefines.SkinColor.Text;
      oNewTextBox.Location = new System.Drawing.Point(63, 3);
      oNewTextBox.Name = "textBox1";
      oNewTextBox.Size = new System.Drawing.Size(100, 16);
      oNewTextBox.TabIndex = 0;
      oNewTextBox.Text = "Text";
      oNewTextBox.CharacterCasing = this.m_nCharacterCasing;

      // Hint is copied before Text so the Text setter can decide whether to show the hint when the
      // copied text is empty.
      if (textBox1 != null)
      {
        // Copies the stored password char rather than the one in force, which is '\0' while the
        // hint is shown.
        oNewTextBox.SetPasswordChar(textBox1.GetPasswordChar());
        oNewTextBox.Hint = textBox1.Hint;
        oNewTextBox.Text = textBox1.Text;
        oNewTextBox.BackColor = textBox1.BackColor;
        oNewTextBox.MaxLength = textBox1.MaxLength;
        oNewTextBox.ReadOnly = textBox1.ReadOnly;
        oNewTextBox.Size = textBox1.Size;
        oNewTextBox.Location = textBox1.Location;
        oNewTextBox.Font = textBox1.Font;
      }

      // Handlers are attached here because each rebuild creates a new box that needs them.
      oNewTextBox.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
      oNewTextBox.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
      oNewTextBox.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);

      TextBoxEx oOldTextBox = null;
      if (textBox1 != null)
      {
        oOldTextBox = textBox1;
      }

      textBox1 = oNewTextBox;

      this.Controls.Add(this.textBox1);
      if (oOldTextBox != null)
      {
        this.Controls.Remove(oOldTextBox);
        oOldTextBox.Dispose();
      }

    }

    /// <summary>
    /// Sets m_bLoaded first so that the TextBoxFont setter below recomputes the heights and
    /// ResizeInternal can size the inner box.
    /// </summary>
    private void DorrezoTextBoxV01_Load(object sender, EventArgs e)
    {
      m_bLoaded = true;

      TextBoxFont = m_oTextBoxFont;
      SetColors();
      this.Invalidate();

      this.ResizeInternal();

      // Hint goes before Text so an empty m_sText shows the hint at once.
      this.textBox1.Hint = m_sHint;
      this.textBox1.Text = m_sText;
      this.textBox1.CharacterCasing = this.m_nCharacterCasing;
    }
    /// <summary>
    /// Chooses the inner box back colour by label mode and Enabled; every branch assigns the skin
    /// background colour.
    /// </summary>
    private void SetColors()
    {
      if (m_bLabelMode)
      {
        this.textBox1.BackColor = GalraRoDefines.SkinColor.Bkg;
      }
      else
      {
        if (Enabled)
        {
          this.textBox1.BackColor = GalraRoDefines.SkinColor.Bkg;
        }
        else
        {
          this.textBox1.BackColor = GalraRoDefines.SkinColor.Bkg;
        }
      }
    }

    #region Public Control Properties

    /// <summary>
    /// Stores the text and pushes it into the inner box. When the value is empty and a hint is set,
    /// the box shows the hint while this getter still returns the empty string.
    /// </summary>
    [Description("The text associated with the control"), Category("Values"), DefaultValue("Text"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override string Text
    {
      get { return m_sText; }
      set
      {
        m_sText = value;
        textBox1.Text = value;
      }
    }

    [Description("The text hint displayed when empty"), Category("Values"), DefaultValue(""), Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public string Hint
    {
      get
      {
        return m_sHint;
      }
      set
      {
        m_sHint = value;
        textBox1.Hint = value;
      }
    }

    /// <summary>
    /// Goes through SetPasswordChar so the character survives the hint being shown, which clears
    /// the box's own PasswordChar for that time.
    /// </summary>
    [Description("Indicate the character to display for password input"), Category("Behavior"), DefaultValue(""), Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public char PasswordChar
    {
      get
      {
        return textBox1.GetPasswordChar();
      }
      set
      {
        textBox1.SetPasswordChar(value);
      }
    }

    /// <summary>
    /// Held only by the inner box; RecreateTextBox copies it to the replacement.
    /// </summary>
    public int MaxLength
    {
      get
      {
        return textBox1.MaxLength;
      }
      set
      {
        textBox1.MaxLength = value;
      }
    }

    /// <summary>
    /// Read by textBox1_KeyPress on each keystroke; text assigned through Text is not filtered.
    /// </summary>
    [Description("Allow only numeric digits"), Category("Behavior"), DefaultValue(false), Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public bool NumericOnly
    {
      get
      {
        return m_bNumericOnly;
      }
      set
      {
        m_bNumericOnly = value;
      }
    }

    /// <summary>
    /// Takes effect only together with NumericOnly; the point is accepted as a single key, without
    /// looking at the text already present.
    /// </summary>
    [Description("Allow decimal in numeric only fields"), Category("Behavior"), DefaultValue(false), Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public bool AllowDecimal
    {
      get
      {
        return m_bAllowDecimal;
      }
      set
      {
        m_bAllowDecimal = value;
      }
    }

    /// <summary>
    /// When true, KeyPress marks the Enter and Escape characters as handled, which keeps a
    /// single-line TextBox from beeping on them.
    /// </summary>
    [Description("Prevent the audible bell sound on Enter or ESC"), DefaultValue(false)]
    public bool PreventDing
    {
      get
      {
        return m_bPreventDing;
      }
      set
      {
        m_bPreventDing = value;
      }
    }

    /// <summary>
    /// The inner box is read-only if either LabelMode or ReadOnly is set; label mode also
    /// suppresses the underline in the Paint handler.
    /// </summary>
    [Description("Display the textbox as a locked label"), Category("Behavior"), DefaultValue(false), Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public bool LabelMode
    {
      get
      {
        return m_bLabelMode;
      }
      set
      {
        m_bLabelMode = value;
        this.textBox1.ReadOnly = m_bReadOnly || m_bLabelMode;
        if (m_bLoaded)
        {
          this.SetColors();
          this.Invalidate();
        }
      }
    }
    public bool ReadOnly
    {
      get
      {
        return m_bReadOnly;
      }
      set
      {
        m_bReadOnly = value;
        this.textBox1.ReadOnly = m_bReadOnly || m_bLabelMode;
        if (m_bLoaded)
        {
          this.SetColors();
          this.Invalidate();
        }
      }
    }

    /// <summary>
    /// The value is only stored here; OnPaintBackground fills with the skin colour whatever it
    /// holds.
    /// </summary>
    public override Color BackColor
    {
      get
      {
        return m_oBackColor;
      }
      set
      {
        m_oBackColor = value;
        if (m_bLoaded)
        {
          this.SetColors();
          this.Invalidate();
        }
      }
    }
    public Color BoxBackColor
    {
      get
      {
        return m_oBoxBackColor;
      }
      set
      {
        m_oBoxBackColor = value;
        if (m_bLoaded)
        {
          this.SetColors();
          this.Invalidate();
        }
      }
    }


    [Description("back color when in label mode"), Category("Appearence"), Browsable(true), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
    public Color LabelModeBackColor
    {
      get
      {
        return m_oLabelModeBackColor;
      }
      set
      {
        m_oLabelModeBackColor = value;
        if (m_bLoaded)
        {
          this.SetColors();
          this.Invalidate();
        }
      }
    }

    /// <summary>
    /// Applied to the inner box only after load; before that, the Load handler and RecreateTextBox
    /// apply the stored value.
    /// </summary>
    public CharacterCasing CharacterCasing
    {
      get
      {
        return m_nCharacterCasing;
      }
      set
      {
        m_nCharacterCasing = value;
        if (m_bLoaded)
        {
          textBox1.CharacterCasing = this.m_nCharacterCasing;
        }

      }
    }


    #endregion
    #region Paint Event

    /// <summary>
    /// Fills the whole client area with the skin background in every mode, in place of the base
    /// background painting.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      if (this.m_bLabelMode)
      {
        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(GalraRoDefines.SkinColor.Bkg), this.ClientRectangle);
      }
      else
      {
        if (this.Enabled)
        {
          e.Graphics.FillRectangle(new System.Drawing.SolidBrush(GalraRoDefines.SkinColor.Bkg), this.ClientRectangle);
        }
        else
        {
          e.Graphics.FillRectangle(new System.Drawing.SolidBrush(GalraRoDefines.SkinColor.Bkg), this.ClientRectangle);
        }
      }
    }

    /// <summary>
    /// Draws only the bottom underline, one pixel above the fixed control height: with width 100
    /// and height 23 the line runs from (0,22) to (99,22). Label mode draws nothing, so only the
    /// background shows.
    /// </summary>
    private void DorrezoTextBoxV01_Paint(object sender, PaintEventArgs e)
    {
      if (e.ClipRectangle.Width == 0) return;
      if (this.m_bLabelMode) return;

      Rectangle rect = this.ClientRectangle;

      // Forcing the height keeps the line at the fixed control height even if ClientRectangle is
      // taller.
      rect.Height = m_nControlHeight;

      int left = rect.Left;
      int top = rect.Top;
      int right = left + rect.Width - 1;
      int bottom = top + rect.Height - 1;
      if (Enabled)
      {
        // Enter and Leave invalidate the control, so this focus test runs again whenever focus
        // moves.
        if (textBox1.Focused)
        {
          e.Graphics.DrawLine(m_oPenBorderFocused, new System.Drawing.Point(left, bottom), new System.Drawing.Point(right, bottom));
        }
        else
        {
          e.Graphics.DrawLine(m_oPenBorder, new System.Drawing.Point(left, bottom), new System.Drawing.Point(right, bottom));
        }
      }
      else
      {
        e.Graphics.DrawLine(m_oPenBorderDisabled, new System.Drawing.Point(left, bottom), new System.Drawing.Point(right, bottom));
      }
    }
    #endregion

    private void DorrezoTextBoxV01_Resize(object sender, EventArgs e)
    {
      ResizeInternal();
    }
    /// <summary>
    /// Once loaded, stretches the inner box to the control width minus 5 at offset (3,3). It also
    /// re-pins the minimum and maximum height to m_nControlHeight, so only the width can change,
    /// between 10 and 1000.
    /// </summary>
    private void ResizeInternal()
    {
      if (m_bLoaded)
      {
        this.textBox1.Size = new Size(this.Width - 5, this.m_nTextBoxHeight);
        this.textBox1.Location = new System.Drawing.Point(3, 3);
      }

      this.MinimumSize = new System.Drawing.Size(10, m_nControlHeight);
      this.MaximumSize = new System.Drawing.Size(1000, m_nControlHeight);
    }
    /// <summary>
    /// Passes focus straight to the inner box and repaints so the underline switches to the focused
    /// pen.
    /// </summary>
    private void DorrezoTextBoxV01_Enter(object sender, EventArgs e)
    {
      textBox1.Focus();

      this.Invalidate();
    }

    private void DorrezoTextBoxV01_Leave(object sender, EventArgs e)
    {
      this.Invalidate();
    }

    /// <summary>
    /// The TextBoxEx.Text getter returns the empty string while the hint is shown, so the hint
    /// never reaches m_sText.
    /// </summary>
    private void textBox1_TextChanged(object sender, EventArgs e)
    {
      m_sText = textBox1.Text;
    }
    /// <summary>
    /// Setting Handled to true drops the character. Backspace (char 8) is let through in both
    /// numeric modes so the user can still delete.
    /// </summary>
    private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (m_bNumericOnly && m_bAllowDecimal)
      {
        if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == '.')
        {
          e.Handled = false;
        }
        else
        {
          e.Handled = true;
        }
      }
      else if (m_bNumericOnly)
      {
        if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
        {
          e.Handled = false;
        }
        else
        {
          e.Handled = true;
        }
      }
      else
      {
        e.Handled = false;
      }

      // Runs after the numeric checks, so for Enter and Escape it overrides their result.
      if (m_bPreventDing)
      {
        if (e.KeyChar == (char)13 || e.KeyChar == (char)27)
        {
          e.Handled = true;
        }
      }
    }
    /// <summary>
    /// KeyDown fires before KeyPress, so these events are raised even when PreventDing swallows the
    /// character.
    /// </summary>
    private void textBox1_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        EventArgs oEA = new EventArgs();
        this.OnEnterKey(oEA);

      }
      else if (e.KeyCode == Keys.Escape)
      {
        EventArgs oEA = new EventArgs();
        this.OnEscKey(oEA);

      }
    }

    /// <summary>
    /// The EnabledChanged event is raised after OnEnabledChanged has rebuilt the inner box, so
    /// these colours land on the new box.
    /// </summary>
    private void DorrezoTextBoxV01_EnabledChanged(object sender, EventArgs e)
    {
      SetColors();
    }

    /// <summary>
    /// Sets the inner box font. Once loaded or in the designer, it derives the heights from the
    /// box's resulting height: a box 16 pixels high gives a control height of 22, which becomes
    /// both the minimum and maximum height.
    /// </summary>
    public System.Drawing.Font TextBoxFont
    {
      get
      {
        return m_oTextBoxFont;
      }
      set
      {
        m_oTextBoxFont = value;
        this.textBox1.Font = m_oTextBoxFont;

        if (m_bLoaded || this.DesignMode)
        {
          m_nTextBoxHeight = textBox1.Height;
          m_nControlHeight = m_nTextBoxHeight + 6;
          this.MinimumSize = new System.Drawing.Size(10, m_nControlHeight);
          this.MaximumSize = new System.Drawing.Size(1000, m_nControlHeight);
          this.Height = m_nControlHeight;

          ResizeInternal();
          this.Refresh();
        }
      }
    }


    /// <summary>
    /// Rebuilds the inner box before the base raises EnabledChanged, because owner-drawing is
    /// chosen only in the TextBoxEx constructor.
    /// </summary>
    protected override void OnEnabledChanged(EventArgs e)
    {
      this.RecreateTextBox();
      base.OnEnabledChanged(e);
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.SuspendLayout();

      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(8);
      this.MaximumSize = new System.Drawing.Size(1000, 23);
      this.MinimumSize = new System.Drawing.Size(10, 23);
      this.Name = "DorrezoTextBoxV01";
      this.Size = new System.Drawing.Size(294, 23);
      this.Load += new System.EventHandler(this.DorrezoTextBoxV01_Load);
      this.EnabledChanged += new EventHandler(this.DorrezoTextBoxV01_EnabledChanged);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorrezoTextBoxV01_Paint);
      this.Enter += new System.EventHandler(this.DorrezoTextBoxV01_Enter);
      this.Leave += new System.EventHandler(this.DorrezoTextBoxV01_Leave);
      this.Resize += new System.EventHandler(this.DorrezoTextBoxV01_Resize);

      this.ResumeLayout(false);
    }


    /// <summary>
    /// Returns the base snap lines plus one baseline at 17 pixels.
    /// </summary>
    internal class UserControlDesigner : ControlDesigner
    {
      public UserControlDesigner()
      {
      }

      public override bool ParticipatesWithSnapLines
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
          List<SnapLine> snapLinesNew = new List<SnapLine>();
          int Count = base.SnapLines.Count;
          for (int i = 0; i < Count; i++)
          {
            SnapLine snapLine = (SnapLine)base.SnapLines[i];
            snapLinesNew.Add(snapLine);
          }
          snapLinesNew.Add(new SnapLine(SnapLineType.Baseline, 17));
          return snapLinesNew;
        }
      }
    }


    /// <summary>
    /// TextBox that shows a hint in place of empty text. The real text lives in m_sText; while
    /// m_bShowingHint is true the base text holds the hint and Text returns the empty string.
    /// m_bInternalSet marks writes made by this class, so the Text override and OnTextChanged pass
    /// them straight to the base.
    /// </summary>
    public class TextBoxEx : TextBox
    {
      private string m_sText = "";
      private string m_sHint = "";
      private bool m_bShowingHint = false;
      private bool m_bInternalSet = false;
      /// <summary>
      /// Password char the caller asked for; the base PasswordChar is cleared while the hint shows
      /// and restored from this field.
      /// </summary>
      private char m_cPasswordChar;

      public TextBoxEx(bool bUserPaintMode)
      {
        if (bUserPaintMode)
        {
          this.SetStyle(ControlStyles.UserPaint, true);
        }
      }

      /// <summary>
      /// Runs only when UserPaint is on, which is the disabled state. Draws the text, or one
      /// password char per character, in the disabled colour. The rectangle is 100 times the width
      /// so long text is not wrapped at the control edge.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e)
      {
        System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(GalraRoDefines.SkinColor.TextDisabled);
        StringFormat oSF = new StringFormat(StringFormat.GenericTypographic);

        Rectangle boundingRect = new Rectangle(0, 0, (this.Width) * 100, this.Height);
        string pc = PasswordChar.ToString();
        string pc2 = "\0";
        // '\0' means no masking.
        if (pc != pc2)
        {
          string passwordText = "";
          for (int i = 0; i < Text.Length; i++)
          {
            passwordText += PasswordChar.ToString();
          }

          e.Graphics.DrawString(passwordText, this.Font, brush, boundingRect, oSF);
        }
        else
        {
          e.Graphics.DrawString(Text, this.Font, brush, boundingRect, oSF);
        }
      }
      /// <summary>
      /// On focus, clears the shown hint and restores the password char and normal colour, so the
      /// user types into an empty box.
      /// </summary>
      protected override void OnEnter(EventArgs e)
      {
        if (m_sHint == "")
        {
          m_bShowingHint = false;
        }
        else
        {
          if (m_bShowingHint)
          {
            m_bShowingHint = false;
            m_bInternalSet = true;
            Text = "";
            this.PasswordChar = m_cPasswordChar;
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            m_bInternalSet = false;
          }
          base.OnEnter(e);
        }
      }
      /// <summary>
      /// A character typed while the hint still shows (the box has the focus without OnEnter, as
      /// the box focused when its form opens has under Mono) clears the hint first, as OnEnter
      /// does, so the typing replaces it.
      /// </summary>
      protected override void OnKeyPress(KeyPressEventArgs e)
      {
        base.OnKeyPress(e);
        if (m_bShowingHint && !e.Handled)
        {
          OnEnter(EventArgs.Empty);
        }
      }
      /// <summary>
      /// On losing focus with nothing typed, puts the hint back unmasked in the hint colour;
      /// otherwise it restores masking.
      /// </summary>
      protected override void OnLeave(EventArgs e)
      {
        if (m_sHint == "")
        {
          m_bShowingHint = false;
        }
        else
        {
          // base.Text is checked because the Text override returns empty while the hint is shown.
          if (base.Text.Length == 0)
          {
            m_bShowingHint = true;
            m_bInternalSet = true;
            Text = m_sHint;
            this.PasswordChar = '\0';
            this.ForeColor = GalraRoDefines.SkinColor.TextHint;
            m_bInternalSet = false;
          }
          else
          {
            this.PasswordChar = m_cPasswordChar;
          }

          base.OnLeave(e);
        }

      }
      /// <summary>
      /// Records user edits into m_sText. Internal writes such as hint swaps are passed on without
      /// touching it, so the hint never becomes the stored text.
      /// </summary>
      protected override void OnTextChanged(EventArgs e)
      {
        if (m_bInternalSet)
        {
          base.OnTextChanged(e);
        }
        else
        {
          m_sText = base.Text;
          base.OnTextChanged(e);
        }
      }
      public void SetPasswordChar(char c)
      {
        m_cPasswordChar = c;
        this.PasswordChar = c;

      }
      public char GetPasswordChar()
      {
        return m_cPasswordChar;
      }
      /// <summary>
      /// Example: with Hint "Name", setting Text to "" shows "Name" in the base box, while Text
      /// reads back "". Any non-empty value is shown with the stored password char in the normal
      /// colour.
      /// </summary>
      public override string Text
      {
        get
        {
          if (m_bShowingHint)
          {
            return ""; // if currently showing hint we never return hint, we actually set empty string
          }
          else if (m_bInternalSet)
          {
            return base.Text;
          }
          else
          {
            return m_sText;
          }
        }
        set
        {
          if (m_bInternalSet)
          {
            base.Text = value;
          }
          else
          {
            // Set for the whole setter so the base.Text writes below skip this override's logic
            // and OnTextChanged leaves m_sText alone.
            m_bInternalSet = true;

            if (value == null) m_sText = "";
            else m_sText = value;

            if ((m_sText.Length == 0) && (m_sHint != ""))
            {
              m_bShowingHint = true;
              base.Text = m_sHint;
              this.PasswordChar = '\0';
              this.ForeColor = GalraRoDefines.SkinColor.TextHint;
            }
            else
            {
              m_bShowingHint = false;
              this.PasswordChar = m_cPasswordChar;
              base.Text = m_sText;
              this.ForeColor = GalraRoDefines.SkinColor.Text;
            }

            m_bInternalSet = false;
          }
        }
      }


      /// <summary>
      /// Null becomes empty. The new hint is not displayed until the next Text assignment or focus
      /// change.
      /// </summary>
      public string Hint
      {
        get
        {
          return m_sHint;
        }
        set
        {
          if (value == null) m_sHint = "";
          else m_sHint = value;
        }
      }

    }
  }
}
