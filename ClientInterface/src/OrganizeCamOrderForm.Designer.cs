using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;

namespace ClientInterface
{
    partial class OrganizeCamOrderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizeCamOrderForm));
            this.ListSelection = new GalraRo.VstListBoxV01();
            this.BtnDown = new GalraRo.VstButtonV04();
            this.BtnUp = new GalraRo.VstButtonV04();
            this.BtnReset = new GalraRo.VstButtonV04();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.BtnSwap = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // ListSelection
            // 
            this.ListSelection.AllString = "All";
            this.ListSelection.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.ListSelection.CheckBoxMode = false;
            this.ListSelection.CheckBoxShowAll = false;
            this.ListSelection.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.ListSelection.HotItem = -1;
            this.ListSelection.HotTrack = false;
            this.ListSelection.HotTrackKeepFocus = true;
            this.ListSelection.ListBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.ListSelection.Location = new System.Drawing.Point(0, 0);
            this.ListSelection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListSelection.Name = "ListSelection";
            this.ListSelection.PopupMode = false;
            this.ListSelection.RightClickSelectable = false;
            this.ListSelection.SelectedIndex = -1;
            this.ListSelection.Size = new System.Drawing.Size(387, 351);
            this.ListSelection.TabIndex = 59;
            this.ListSelection.UseToolTip = false;
            this.ListSelection.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListSelection_SelectedIndexChanged);
            this.ListSelection.SelectedValueChanged += new GarneNix.SimpleEventHandler(this.ListSelection_SelectedValueChanged);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.BtnDown.CustomInt1 = 0;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.BtnDown.FontUseCustom = false;
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (224)))), ((int) (((byte) (224)))));
            this.BtnDown.Icon = (global::System.Drawing.Icon) resources.GetObject("BtnDown.Icon");
            this.BtnDown.IconDisabled = (global::System.Drawing.Icon) resources.GetObject("BtnDown.IconDisabled");
            this.BtnDown.Location = new System.Drawing.Point(393, 44);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(44, 38);
            this.BtnDown.TabIndex = 58;
            this.BtnDown.Tag = "";
            this.BtnDown.Text = "Next";
            this.BtnDown.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDown.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.BtnUp.CustomInt1 = 0;
            this.BtnUp.CustomInt2 = 0;
            this.BtnUp.CustomInt3 = 0;
            this.BtnUp.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.BtnUp.FontUseCustom = false;
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (224)))), ((int) (((byte) (224)))));
            this.BtnUp.Icon = (global::System.Drawing.Icon) resources.GetObject("BtnUp.Icon");
            this.BtnUp.IconDisabled = (global::System.Drawing.Icon) resources.GetObject("BtnUp.IconDisabled");
            this.BtnUp.Location = new System.Drawing.Point(393, 4);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(44, 38);
            this.BtnUp.TabIndex = 57;
            this.BtnUp.Tag = "";
            this.BtnUp.Text = "Prev";
            this.BtnUp.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUp.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // BtnReset
            // 
            this.BtnReset.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.BtnReset.CustomInt1 = 0;
            this.BtnReset.CustomInt2 = 0;
            this.BtnReset.CustomInt3 = 0;
            this.BtnReset.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.BtnReset.FontUseCustom = false;
            this.BtnReset.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (224)))), ((int) (((byte) (224)))));
            this.BtnReset.Location = new System.Drawing.Point(6, 347);
            this.BtnReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(90, 38);
            this.BtnReset.TabIndex = 65;
            this.BtnReset.Tag = "BTN_DISTRIBUTE";
            this.BtnReset.Text = "Distribute";
            this.BtnReset.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnReset.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnReset_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (224)))), ((int) (((byte) (224)))));
            this.BtnAccept.Location = new System.Drawing.Point(207, 347);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 66;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (224)))), ((int) (((byte) (224)))));
            this.BtnCancel.Location = new System.Drawing.Point(302, 347);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 67;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // BtnSwap
            // 
            this.BtnSwap.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.BtnSwap.CustomInt1 = 0;
            this.BtnSwap.CustomInt2 = 0;
            this.BtnSwap.CustomInt3 = 0;
            this.BtnSwap.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.BtnSwap.FontUseCustom = false;
            this.BtnSwap.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (224)))), ((int) (((byte) (224)))), ((int) (((byte) (224)))));
            this.BtnSwap.Location = new System.Drawing.Point(98, 347);
            this.BtnSwap.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnSwap.Name = "BtnSwap";
            this.BtnSwap.Size = new System.Drawing.Size(90, 38);
            this.BtnSwap.TabIndex = 68;
            this.BtnSwap.Tag = "BTN_SWAP";
            this.BtnSwap.Text = "Swap...";
            this.BtnSwap.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnSwap.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnSwap_ButtonClick);
            // 
            // OrganizeCamOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (66)))), ((int) (((byte) (66)))));
            this.ClientSize = new System.Drawing.Size(439, 390);
            this.ControlBox = false;
            this.Controls.Add(this.BtnSwap);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnReset);
            this.Controls.Add(this.ListSelection);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnUp);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrganizeCamOrderForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_ORGANIZE_DISPLAY";
            this.Text = "Organize Display";
            this.Load += new System.EventHandler(this.OrganizeCamOrderForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private VstListBoxV01 ListSelection;
        private VstButtonV04 BtnDown;
        private VstButtonV04 BtnUp;
        private VstButtonV04 BtnReset;
        private VstButtonV04 BtnAccept;
        private VstButtonV04 BtnCancel;
        private VstButtonV04 BtnSwap;
    }
}
