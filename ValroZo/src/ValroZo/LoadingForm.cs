/*
 * Shows a small, always-on-top notice window with one centred line of text, which reads as a
 * connecting message until SetDesc replaces it. The window has no control box, icon or taskbar
 * entry, and it centres on its parent.
 */
using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValroZo
{
	public class LoadingForm : Form
	{
		private System.Windows.Forms.Label label1;
		// Member variables
		private Container components;

		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception
		/// leaves the constructor.
		/// </summary>
		public LoadingForm() {
			var initialized = false;
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		public void SetDesc(String sDesc) {
			label1.Text=(sDesc);
			GC.KeepAlive(this);
		}

		#region Windows Form Designer generated code
		private void DisposeManagedResources() {
			Container container = components;
			if (container != null)
				container.Dispose();
			GC.KeepAlive(this);
		}

		private void InitializeComponent() {
			label1 = new System.Windows.Forms.Label();
			SuspendLayout();
			label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point,  0);
			label1.ForeColor = Color.White;
			label1.Location = new Point(12, 16);
			label1.Name = "label1";
			label1.Size = new Size(344, 20);
			label1.TabIndex = 0;
			label1.Text = ("Connecting, Please Wait...");
			label1.TextAlign = ContentAlignment.TopCenter;
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.FromArgb(99, 99, 99);
			ClientSize = new Size(368, 47);
			Controls.Add(label1);
			Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point,  0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = false;
			Name = ("LoadingForm");
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = ("Loading");
			TopMost = true;
			Load += new EventHandler(LoadingForm_Load);
			ResumeLayout(false);
		}
		#endregion

		void LoadingForm_Load(object sender, EventArgs e) {
		}

		/// <summary>
		/// Only the disposing path frees the components container. The finalizer path disposes just
		/// the base form.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(	
			[MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing)
			{
				try
				{
					DisposeManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
