/*
 * Print preview of the playback event log. The caller builds the document line by line
 * (DocumentSetFont, DocumentAddText, DocumentAddLine), then shows the form modally; Print sends
 * the document to a printer chosen in the print dialog, Close leaves. Lines flow over as many
 * pages as they need, inside the page margins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GarneNix;
using VstTools;

namespace ClientInterface
{
    /// <summary>
    /// Ended lines wait in m_oLines, and one PrintDocument draws them for both the preview control
    /// and the printer; each run reads the list from its start through the m_nPrintLine cursor.
    /// </summary>
    public class EventLogPrintForm : Form
    {
        /// <summary>
        /// One printed line in the font that was current when it was ended.
        /// </summary>
        private class CDocumentLine
        {
            public Font m_oFont;
            public string m_sText;

            public CDocumentLine(Font oFont, string sText)
            {
                m_oFont = oFont;
                m_sText = sText;
            }
        }

        private IContainer components = null;
        private CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Lines in the order they were ended; text still in m_sText joins this list only when
        /// DocumentAddLine is called.
        /// </summary>
        private List<CDocumentLine> m_oLines = new List<CDocumentLine>();
        private Font m_oFont;
        private string m_sText = "";
        /// <summary>
        /// First line of the next page while the document prints.
        /// </summary>
        private int m_nPrintLine = 0;

        private PrintDocument printDocument1;
        private PrintPreviewControl printPreviewControl1;
        private GalraRo.VstButtonV04 BtnPrint;
        private GalraRo.VstButtonV04 BtnClose;

        public EventLogPrintForm(bool bEmbeddedMode)
        {
            InitializeComponent();

            // Embedded, the form has no control box and closes only through its buttons.
            ControlBox = !bEmbeddedMode;
            // Taken after InitializeComponent, which sets the form font to Segoe UI 9.75, so lines
            // ended before any DocumentSetFont use that font.
            m_oFont = this.Font;
        }

        public void LoadOemSkin(string oPath, string sLang)
        {
            // When the file is not accepted, the captions set in InitializeComponent stay as they
            // are.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Playback.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);
            }
        }

        public void DocumentClear()
        {
            // Only the content is cleared; the current font stays as last set.
            m_oLines.Clear();
            m_sText = "";
        }

        /// <summary>
        /// Applies to the lines ended from now on.
        /// </summary>
        public void DocumentSetFont(Font oFont)
        {
            m_oFont = oFont;
        }

        /// <summary>
        /// Appends to the current line.
        /// </summary>
        public void DocumentAddText(string sText)
        {
            m_sText += sText;
        }

        /// <summary>
        /// Ends the current line; with no text added it gives an empty line.
        /// </summary>
        public void DocumentAddLine()
        {
            // Keeps the Font reference current at this moment, so a later DocumentSetFont does not
            // change lines already ended.
            m_oLines.Add(new CDocumentLine(m_oFont, m_sText));
            m_sText = "";
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            m_nPrintLine = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Example: margins top 100 and bottom 1000 with 20-unit lines give y = 100, 120, …
            // 980, which is 45 lines; the next one at 1000 would end at 1020 and goes to the next
            // page.
            float nY = e.MarginBounds.Top;
            while (m_nPrintLine < m_oLines.Count)
            {
                CDocumentLine oLine = m_oLines[m_nPrintLine];
                float nHeight = oLine.m_oFont.GetHeight(e.Graphics);
                // A page holds at least one line, so an oversized line cannot stall the printing.
                if (nY + nHeight > e.MarginBounds.Bottom && nY > e.MarginBounds.Top)
                    break;

                e.Graphics.DrawString(oLine.m_sText, oLine.m_oFont, Brushes.Black, e.MarginBounds.Left, nY);
                nY += nHeight;
                m_nPrintLine++;
            }
            // True makes the framework call PrintPage again, and m_nPrintLine carries the position
            // over to that page.
            e.HasMorePages = (m_nPrintLine < m_oLines.Count);
        }

        private void EventLogPrintForm_Load(object sender, EventArgs e)
        {
            // The preview control renders the document through the same BeginPrint and PrintPage
            // handlers.
            printPreviewControl1.Document = printDocument1;
        }

        private void EventLogPrintForm_Resize(object sender, EventArgs e)
        {
            // Keeps a 12-pixel border: the preview starts at 12, its height leaves the button
            // height plus 36, so a 12-pixel gap stays above the buttons and below them.
            printPreviewControl1.Size = new Size(ClientSize.Width - 24, ClientSize.Height - BtnClose.Height - 36);
            BtnClose.Location = new Point(ClientSize.Width - BtnClose.Width - 12, ClientSize.Height - BtnClose.Height - 12);
            // Print sits 7 pixels left of Close, on the same row.
            BtnPrint.Location = new Point(BtnClose.Left - BtnPrint.Width - 7, BtnClose.Top);
        }

        private void BtnPrint_ButtonClick(object sender, ButtonEventArgs e)
        {
            PrintDialog oDialog = new PrintDialog();
            oDialog.Document = printDocument1;
            // The dialog works on printDocument1's printer settings, so the printer chosen there
            // is the one Print uses; Cancel prints nothing.
            if (oDialog.ShowDialog(this) == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        private void BtnClose_ButtonClick(object sender, ButtonEventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginPrint and PrintPage are wired here; the preview and the printout both draw only
        /// through these two handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.BtnPrint = new GalraRo.VstButtonV04();
            this.BtnClose = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = true;
            this.printPreviewControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.printPreviewControl1.Location = new System.Drawing.Point(12, 12);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(576, 502);
            this.printPreviewControl1.TabIndex = 0;
            // 
            // BtnPrint
            // 
            this.BtnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnPrint.CustomInt1 = 0;
            this.BtnPrint.CustomInt2 = 0;
            this.BtnPrint.CustomInt3 = 0;
            this.BtnPrint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPrint.FontUseCustom = false;
            this.BtnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPrint.Location = new System.Drawing.Point(401, 526);
            this.BtnPrint.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(90, 38);
            this.BtnPrint.TabIndex = 1;
            this.BtnPrint.Tag = "BTN_PRINT";
            this.BtnPrint.Text = "Print";
            this.BtnPrint.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnPrint.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPrint_ButtonClick);
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnClose.CustomInt1 = 0;
            this.BtnClose.CustomInt2 = 0;
            this.BtnClose.CustomInt3 = 0;
            this.BtnClose.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnClose.FontUseCustom = false;
            this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnClose.Location = new System.Drawing.Point(498, 526);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(2);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(90, 38);
            this.BtnClose.TabIndex = 2;
            this.BtnClose.Tag = "BTN_CLOSE";
            this.BtnClose.Text = "Close";
            this.BtnClose.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // EventLogPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(600, 576);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.printPreviewControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.MinimizeBox = false;
            this.Name = "EventLogPrintForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print";
            this.Load += new System.EventHandler(this.EventLogPrintForm_Load);
            this.Resize += new System.EventHandler(this.EventLogPrintForm_Resize);
            this.ResumeLayout(false);
        }
    }
}
