/*
 * Shows a 0–100 progress bar, a percentage label, a word-wrapped description and a cancel button.
 * Clicking the button raises ButtonProgressCancel. Callers drive the panel through SetProgress,
 * SetDesc or SetDescToFront, and SetButtonLabel.
 */
using System;
using GalraRo;
using GarneNix;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ClientInterface
{
	public class ProgressDlg : System.Windows.Forms.UserControl
	{		
		#region ButtonProgressCancel Event

		public event EventHandler ButtonProgressCancel;
		protected virtual void OnButtonProgressCancel(System.EventArgs e)
		{
			if (ButtonProgressCancel != null)
			{
				ButtonProgressCancel(this, e);
			}
		}

		#endregion

		private GalraRo.VstButtonV04 BtnCancel;
		private GalraRo.VstLabelV02 labelDesc2;
		private GalraRo.VstLabelV02 labelReceived;
		private GalraRo.VstProgressBar vstProgressBar1;

		public ProgressDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Définit la progression.
		/// </summary>
		public void SetProgress(int nPercent)
		{
			// Clamps the value to the bar's designer range of 0–100, so setting Value cannot go
			// out of range. For example, 130 shows a full bar labelled "100%", and -5 shows "0%".
			if (nPercent < 0)
			{
				nPercent = 0;
			}
			if (nPercent > 100)
			{
				nPercent = 100;
			}

			this.vstProgressBar1.Value = nPercent;
			this.labelReceived.Text = nPercent.ToString() + "%";
		}

		/// <summary>
		/// Définit la description qui sera en arrière plan
		/// </summary>
		public void SetDesc(string sDesc)
		{
			this.labelDesc2.Text = sDesc;
			// The description label (84 pixels tall, starting at y 9) overlaps the progress bar
			// and the percentage label. SendToBack lets those two draw on top of it, while
			// SetDescToFront does the reverse and draws the text over them.
			this.labelDesc2.SendToBack();
		}

		/// <summary>
		/// Définit la description qui sera en avant plan
		/// </summary>
		public void SetDescToFront(string sDesc)
		{
			this.labelDesc2.Text = sDesc;
			this.labelDesc2.BringToFront();
		}

		public void SetButtonLabel(string sText)
		{
			this.BtnCancel.Text = sText;
		}

		private void BtnCancel_ButtonClick(object sender, GarneNix.ButtonEventArgs e)
		{
			// The button's own event arguments are passed on unchanged to subscribers.
			OnButtonProgressCancel(e);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Libère les ressources utilisées.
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

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.BtnCancel = new GalraRo.VstButtonV04();
			this.labelDesc2 = new GalraRo.VstLabelV02(this.components);
			this.labelReceived = new GalraRo.VstLabelV02(this.components);
			this.vstProgressBar1 = new GalraRo.VstProgressBar();
			this.SuspendLayout();
			// 
			// BtnCancel
			// 
			this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.BtnCancel.CustomInt1 = 0;
			this.BtnCancel.CustomInt2 = 0;
			this.BtnCancel.CustomInt3 = 0;
			this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BtnCancel.FontUseCustom = false;
			this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.BtnCancel.Location = new System.Drawing.Point(302, 39);
			this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(90, 38);
			this.BtnCancel.TabIndex = 24;
			this.BtnCancel.Tag = "";
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
			// 
			// labelDesc2
			// 
			this.labelDesc2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.labelDesc2.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.labelDesc2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDesc2.ForeColor = System.Drawing.Color.White;
			this.labelDesc2.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.labelDesc2.Highlighted = false;
			this.labelDesc2.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.labelDesc2.HotTracked = false;
			this.labelDesc2.Location = new System.Drawing.Point(12, 9);
			this.labelDesc2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.labelDesc2.Name = "labelDesc2";
			this.labelDesc2.Size = new System.Drawing.Size(284, 84);
			this.labelDesc2.TabIndex = 25;
			this.labelDesc2.Text = "Downloading log file...";
			this.labelDesc2.WordWrap = true;
			// 
			// labelReceived
			// 
			this.labelReceived.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.labelReceived.DisabledForeColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.labelReceived.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelReceived.ForeColor = System.Drawing.Color.White;
			this.labelReceived.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(106)), ((System.Byte)(197)));
			this.labelReceived.Highlighted = false;
			this.labelReceived.HotTrackBackColor = System.Drawing.Color.FromArgb(((System.Byte)(110)), ((System.Byte)(110)), ((System.Byte)(110)));
			this.labelReceived.HotTracked = false;
			this.labelReceived.Location = new System.Drawing.Point(12, 65);
			this.labelReceived.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.labelReceived.Name = "labelReceived";
			this.labelReceived.Size = new System.Drawing.Size(85, 18);
			this.labelReceived.TabIndex = 26;
			this.labelReceived.Text = "15%";
			// 
			// vstProgressBar1
			// 
			this.vstProgressBar1.Location = new System.Drawing.Point(15, 46);
			this.vstProgressBar1.Maximum = 100;
			this.vstProgressBar1.Minimum = 0;
			this.vstProgressBar1.Name = "vstProgressBar1";
			this.vstProgressBar1.ProgressBarColor = System.Drawing.Color.FromArgb(235,235,235);
			this.vstProgressBar1.Size = new System.Drawing.Size(281, 16);
			this.vstProgressBar1.TabIndex = 27;
			this.vstProgressBar1.Value = 10;
			// 
			// ProgressDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(66)), ((System.Byte)(66)));
			this.Controls.Add(this.vstProgressBar1);
			this.Controls.Add(this.labelReceived);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.labelDesc2);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.Name = "ProgressDlg";
			this.Size = new System.Drawing.Size(398, 93);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
