namespace ClientInterface
{
    partial class NotificationWnd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ListBox1 = new GalraRo.VstListBoxV01();
            this.emptyListBox1 = new System.Windows.Forms.PictureBox();
            this.MenuAck = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuIgnore = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAudioAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAudioTalkback = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAck,
            this.MenuOpen,
            this.MenuIgnore,
            this.MenuAudioAlert,
            this.MenuAudioTalkback});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 114);
            this.contextMenuStrip1.Tag = "";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // ListBox1
            // 
            this.ListBox1.AllString = "All";
            this.ListBox1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ListBox1.CheckBoxMode = false;
            this.ListBox1.CheckBoxShowAll = false;
            this.ListBox1.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBox1.HotItem = -1;
            this.ListBox1.HotTrack = true;
            this.ListBox1.HotTrackKeepFocus = false;
            this.ListBox1.ListBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.ListBox1.Location = new System.Drawing.Point(131, 113);
            this.ListBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.PopupMode = false;
            this.ListBox1.RightClickSelectable = false;
            this.ListBox1.SelectedIndex = -1;
            this.ListBox1.Size = new System.Drawing.Size(427, 234);
            this.ListBox1.TabIndex = 36;
            this.ListBox1.UseToolTip = false;
            this.ListBox1.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListBox1_SelectedIndexChanged);
            this.ListBox1.RightClick += new GarneNix.SimpleEventHandler(this.ListBox1_RightClick);
            // 
            // emptyListBox1
            // 
            this.emptyListBox1.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.emptyListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.emptyListBox1.Location = new System.Drawing.Point(357, 314);
            this.emptyListBox1.Name = "emptyListBox1";
            this.emptyListBox1.Size = new System.Drawing.Size(117, 105);
            this.emptyListBox1.TabIndex = 35;
            this.emptyListBox1.TabStop = false;
            this.emptyListBox1.Visible = false;
            // 
            // MenuAck
            // 
            this.MenuAck.Image = global::ClientInterface.Properties.Resources.Accept_icon;
            this.MenuAck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuAck.Name = "MenuAck";
            this.MenuAck.Size = new System.Drawing.Size(167, 22);
            this.MenuAck.Tag = "BTN_ACK";
            this.MenuAck.Text = "Ack";
            // 
            // MenuOpen
            // 
            this.MenuOpen.Image = global::ClientInterface.Properties.Resources.Programming_Open_In_Browser_icon;
            this.MenuOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuOpen.Name = "MenuOpen";
            this.MenuOpen.Size = new System.Drawing.Size(167, 22);
            this.MenuOpen.Tag = "LB_OPEN_WITH_CLIENT";
            this.MenuOpen.Text = "Open With Client...";
            // 
            // MenuIgnore
            // 
            this.MenuIgnore.Image = global::ClientInterface.Properties.Resources.cancel_icon;
            this.MenuIgnore.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuIgnore.Name = "MenuIgnore";
            this.MenuIgnore.Size = new System.Drawing.Size(167, 22);
            this.MenuIgnore.Tag = "LB_IGNORE_EVENTS";
            this.MenuIgnore.Text = "Ignore Events...";
            // 
            // MenuAudioAlert
            // 
            this.MenuAudioAlert.Image = global::ClientInterface.Properties.Resources.Logos_Google_Alerts_icon;
            this.MenuAudioAlert.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuAudioAlert.Name = "MenuAudioAlert";
            this.MenuAudioAlert.Size = new System.Drawing.Size(167, 22);
            this.MenuAudioAlert.Tag = "LB_AUDIO_ALERT";
            this.MenuAudioAlert.Text = "Audio Alert";
            // 
            // MenuAudioTalkback
            // 
            this.MenuAudioTalkback.Image = global::ClientInterface.Properties.Resources.Microphone_icon;
            this.MenuAudioTalkback.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MenuAudioTalkback.Name = "MenuAudioTalkback";
            this.MenuAudioTalkback.Size = new System.Drawing.Size(167, 22);
            this.MenuAudioTalkback.Tag = "LB_AUDIO_TALKBACK";
            this.MenuAudioTalkback.Text = "Audio Talkback";
            this.MenuAudioTalkback.Click += new System.EventHandler(this.MenuAudioTalkback_Click);
            // 
            // NotificationWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ListBox1);
            this.Controls.Add(this.emptyListBox1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationWnd";
            this.Size = new System.Drawing.Size(689, 460);
            this.Load += new System.EventHandler(this.NotificationWnd_Load);
            this.Resize += new System.EventHandler(this.NotificationWnd_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emptyListBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox emptyListBox1;
        private GalraRo.VstListBoxV01 ListBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuAck;
        private System.Windows.Forms.ToolStripMenuItem MenuIgnore;
        private System.Windows.Forms.ToolStripMenuItem MenuAudioAlert;
        private System.Windows.Forms.ToolStripMenuItem MenuAudioTalkback;
    }
}
