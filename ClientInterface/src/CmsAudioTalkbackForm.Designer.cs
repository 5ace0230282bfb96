namespace ClientInterface
{
    partial class CmsAudioTalkbackForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.labelDesc = new GalraRo.VstLabelV02(this.components);
            this.BtnClose = new GalraRo.VstButtonV04();
            this.vstLabelV021 = new GalraRo.VstLabelV02(this.components);
            this.lbTalkbackServer = new GalraRo.VstLabelV02(this.components);
            this.usageMeter1 = new GalraRo.UsageMeter(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelDesc
            // 
            this.labelDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.labelDesc.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.labelDesc.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDesc.ForeColor = System.Drawing.Color.White;
            this.labelDesc.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.labelDesc.Highlighted = false;
            this.labelDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.labelDesc.HotTracked = false;
            this.labelDesc.Location = new System.Drawing.Point(64, 47);
            this.labelDesc.Margin = new System.Windows.Forms.Padding(4);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(271, 18);
            this.labelDesc.TabIndex = 29;
            this.labelDesc.Text = "Audio talkback connected.";
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BtnClose.CustomInt1 = 0;
            this.BtnClose.CustomInt2 = 0;
            this.BtnClose.CustomInt3 = 0;
            this.BtnClose.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClose.FontUseCustom = false;
            this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnClose.Location = new System.Drawing.Point(246, 71);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(90, 38);
            this.BtnClose.TabIndex = 28;
            this.BtnClose.Tag = "BTN_CLOSE";
            this.BtnClose.Text = "Close";
            this.BtnClose.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular);
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // vstLabelV021
            // 
            this.vstLabelV021.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.vstLabelV021.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.vstLabelV021.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vstLabelV021.ForeColor = System.Drawing.Color.White;
            this.vstLabelV021.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.vstLabelV021.Highlighted = false;
            this.vstLabelV021.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.vstLabelV021.HotTracked = false;
            this.vstLabelV021.Location = new System.Drawing.Point(64, 21);
            this.vstLabelV021.Margin = new System.Windows.Forms.Padding(4);
            this.vstLabelV021.Name = "vstLabelV021";
            this.vstLabelV021.Size = new System.Drawing.Size(70, 18);
            this.vstLabelV021.TabIndex = 31;
            this.vstLabelV021.Tag = "LB_TALKBACK_SERVER";
            this.vstLabelV021.Text = "Server:";
            // 
            // lbTalkbackServer
            // 
            this.lbTalkbackServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lbTalkbackServer.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbTalkbackServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTalkbackServer.ForeColor = System.Drawing.Color.White;
            this.lbTalkbackServer.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbTalkbackServer.Highlighted = false;
            this.lbTalkbackServer.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbTalkbackServer.HotTracked = false;
            this.lbTalkbackServer.Location = new System.Drawing.Point(142, 21);
            this.lbTalkbackServer.Margin = new System.Windows.Forms.Padding(4);
            this.lbTalkbackServer.Name = "lbTalkbackServer";
            this.lbTalkbackServer.Size = new System.Drawing.Size(193, 18);
            this.lbTalkbackServer.TabIndex = 32;
            this.lbTalkbackServer.Tag = "";
            this.lbTalkbackServer.Text = "Server Name";
            // 
            // usageMeter1
            // 
            this.usageMeter1.Location = new System.Drawing.Point(26, 21);
            this.usageMeter1.Name = "usageMeter1";
            this.usageMeter1.Percent = 50;
            this.usageMeter1.RedThreshold = 100;
            this.usageMeter1.Size = new System.Drawing.Size(19, 81);
            this.usageMeter1.TabIndex = 33;
            this.usageMeter1.Text = "usageMeter1";
            this.usageMeter1.YellowThreshold = 100;
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CmsAudioTalkbackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(348, 116);
            this.ControlBox = false;
            this.Controls.Add(this.usageMeter1);
            this.Controls.Add(this.lbTalkbackServer);
            this.Controls.Add(this.vstLabelV021);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.BtnClose);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CmsAudioTalkbackForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_AUDIO_TALKBACK";
            this.Text = "Audio Talkback";
            this.ResumeLayout(false);

        }

        private GalraRo.VstLabelV02 labelDesc;
        private GalraRo.VstButtonV04 BtnClose;
        private GalraRo.VstLabelV02 vstLabelV021;
        private GalraRo.VstLabelV02 lbTalkbackServer;
        private GalraRo.UsageMeter usageMeter1;
        private System.Windows.Forms.Timer timer1;
    }
}
