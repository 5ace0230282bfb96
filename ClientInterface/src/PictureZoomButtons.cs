/*
 * The image pad of the export panel: four arrow buttons move the exported picture's window and two
 * buttons zoom it. Every button raises ButtonImageMove with its direction in nParam1: 0 up, 1 down,
 * 2 left, 3 right, 4 zoom in, 5 zoom out (kept in each button's CustomInt1).
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarneNix;

namespace ClientInterface
{
    /// <summary>
    /// A 162 by 102 pixel pad where the four arrows form a cross on the left and the two zoom
    /// buttons stack on the right.
    /// </summary>
    public class PictureZoomButtons : UserControl
    {
        private IContainer components = null;
        private GalraRo.VstButtonV04 BtnUp;
        private GalraRo.VstButtonV04 BtnDown;
        private GalraRo.VstButtonV04 BtnLeft;
        private GalraRo.VstButtonV04 BtnRight;
        private GalraRo.VstButtonV04 BtnZoomIn;
        private GalraRo.VstButtonV04 BtnZoomOut;

        public event SimpleEventHandler ButtonImageMove;
        protected virtual void OnButtonImageMove(SimpleEventArgs e)
        {
            // With no subscribers the delegate is null, and invoking it would throw.
            if (ButtonImageMove != null)
                ButtonImageMove(this, e);
        }

        public PictureZoomButtons()
        {
            // Creates the six buttons and wires every ButtonClick to the one Btn_ButtonClick
            // handler.
            InitializeComponent();
        }

        private void Btn_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The clicked button's CustomInt1 becomes the direction code, and the second value is
            // always 0; clicking BtnLeft, whose CustomInt1 is 2, raises ButtonImageMove with 2.
            // The cast expects only VstButtonV04 senders.
            OnButtonImageMove(new SimpleEventArgs(((GalraRo.VstButtonV04)sender).CustomInt1, 0));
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
            this.BtnUp = new GalraRo.VstButtonV04();
            this.BtnDown = new GalraRo.VstButtonV04();
            this.BtnLeft = new GalraRo.VstButtonV04();
            this.BtnRight = new GalraRo.VstButtonV04();
            this.BtnZoomIn = new GalraRo.VstButtonV04();
            this.BtnZoomOut = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnUp.Borderless = true;
            this.BtnUp.CustomInt1 = 0;
            this.BtnUp.CustomInt2 = 0;
            this.BtnUp.CustomInt3 = 0;
            this.BtnUp.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUp.FontUseCustom = false;
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnUp.Location = new System.Drawing.Point(36, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Picture = global::ClientInterface.Properties.Resources.arrow_up;
            this.BtnUp.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_up2;
            this.BtnUp.Size = new System.Drawing.Size(32, 32);
            this.BtnUp.TabIndex = 0;
            this.BtnUp.Tag = "";
            this.BtnUp.Text = "";
            this.BtnUp.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUp.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnDown.Borderless = true;
            this.BtnDown.CustomInt1 = 1;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDown.FontUseCustom = false;
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnDown.Location = new System.Drawing.Point(36, 68);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Picture = global::ClientInterface.Properties.Resources.arrow_down;
            this.BtnDown.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_down2;
            this.BtnDown.Size = new System.Drawing.Size(32, 32);
            this.BtnDown.TabIndex = 1;
            this.BtnDown.Tag = "";
            this.BtnDown.Text = "";
            this.BtnDown.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDown.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // BtnLeft
            // 
            this.BtnLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnLeft.Borderless = true;
            this.BtnLeft.CustomInt1 = 2;
            this.BtnLeft.CustomInt2 = 0;
            this.BtnLeft.CustomInt3 = 0;
            this.BtnLeft.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnLeft.FontUseCustom = false;
            this.BtnLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnLeft.Location = new System.Drawing.Point(2, 35);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.Picture = global::ClientInterface.Properties.Resources.arrow_left;
            this.BtnLeft.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_left2;
            this.BtnLeft.Size = new System.Drawing.Size(32, 32);
            this.BtnLeft.TabIndex = 2;
            this.BtnLeft.Tag = "";
            this.BtnLeft.Text = "";
            this.BtnLeft.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnLeft.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // BtnRight
            // 
            this.BtnRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnRight.Borderless = true;
            this.BtnRight.CustomInt1 = 3;
            this.BtnRight.CustomInt2 = 0;
            this.BtnRight.CustomInt3 = 0;
            this.BtnRight.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnRight.FontUseCustom = false;
            this.BtnRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnRight.Location = new System.Drawing.Point(70, 35);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.Picture = global::ClientInterface.Properties.Resources.arrow_right;
            this.BtnRight.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_right2;
            this.BtnRight.Size = new System.Drawing.Size(32, 32);
            this.BtnRight.TabIndex = 3;
            this.BtnRight.Tag = "";
            this.BtnRight.Text = "";
            this.BtnRight.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnRight.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // BtnZoomIn
            // 
            this.BtnZoomIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnZoomIn.Borderless = true;
            this.BtnZoomIn.CustomInt1 = 4;
            this.BtnZoomIn.CustomInt2 = 0;
            this.BtnZoomIn.CustomInt3 = 0;
            this.BtnZoomIn.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnZoomIn.FontUseCustom = false;
            this.BtnZoomIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnZoomIn.Location = new System.Drawing.Point(112, 17);
            this.BtnZoomIn.Name = "BtnZoomIn";
            this.BtnZoomIn.Size = new System.Drawing.Size(46, 32);
            this.BtnZoomIn.TabIndex = 4;
            this.BtnZoomIn.Tag = "BTN_ZOOM_IN";
            this.BtnZoomIn.Text = "+";
            this.BtnZoomIn.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnZoomIn.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // BtnZoomOut
            // 
            this.BtnZoomOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnZoomOut.Borderless = true;
            this.BtnZoomOut.CustomInt1 = 5;
            this.BtnZoomOut.CustomInt2 = 0;
            this.BtnZoomOut.CustomInt3 = 0;
            this.BtnZoomOut.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnZoomOut.FontUseCustom = false;
            this.BtnZoomOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnZoomOut.Location = new System.Drawing.Point(112, 53);
            this.BtnZoomOut.Name = "BtnZoomOut";
            this.BtnZoomOut.Size = new System.Drawing.Size(46, 32);
            this.BtnZoomOut.TabIndex = 5;
            this.BtnZoomOut.Tag = "BTN_ZOOM_OUT";
            this.BtnZoomOut.Text = "-";
            this.BtnZoomOut.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnZoomOut.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.Btn_ButtonClick);
            // 
            // PictureZoomButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnLeft);
            this.Controls.Add(this.BtnRight);
            this.Controls.Add(this.BtnZoomIn);
            this.Controls.Add(this.BtnZoomOut);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PictureZoomButtons";
            this.Size = new System.Drawing.Size(162, 102);
            this.ResumeLayout(false);
        }
    }
}
