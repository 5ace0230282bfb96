using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
	public partial class DorrezoComboBoxV03
	{

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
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
            // DorrezoComboBoxV03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DorrezoComboBoxV03";
            this.Size = new System.Drawing.Size(235, 23);
            this.Load += new System.EventHandler(this.DorrezoComboBoxV03_Load);
            this.Enter += new System.EventHandler(this.DorrezoComboBoxV03_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DorrezoComboBoxV03_KeyDown);
            this.Leave += new System.EventHandler(this.DorrezoComboBoxV03_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DorrezoComboBoxV03_MouseDown);
            this.MouseEnter += new System.EventHandler(this.DorrezoComboBoxV03_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DorrezoComboBoxV03_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DorrezoComboBoxV03_MouseUp);
            this.ResumeLayout(false);
		}

		#endregion
	}
}
