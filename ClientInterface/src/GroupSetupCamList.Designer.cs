namespace ClientInterface
{
    partial class GroupSetupCamList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnRemove = new GalraRo.DorrezoButtonV04();
            this.BtnAdd = new GalraRo.DorrezoButtonV04();
            this.lbSelection = new GalraRo.DorrezoLabelV02(this.components);
            this.lbCameras = new GalraRo.DorrezoLabelV02(this.components);
            this.cbServer = new GalraRo.DorrezoComboBoxV03();
            this.lbServer = new GalraRo.DorrezoLabelV02(this.components);
            this.ListAvailable = new GalraRo.DorrezoListBoxV01();
            this.ListSelection = new GalraRo.DorrezoListBoxV01();
            this.BtnDown = new GalraRo.DorrezoButtonV04();
            this.BtnUp = new GalraRo.DorrezoButtonV04();
            this.SuspendLayout();
            // 
            // BtnRemove
            // 
            this.BtnRemove.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnRemove.CustomInt1 = 0;
            this.BtnRemove.CustomInt2 = 0;
            this.BtnRemove.CustomInt3 = 0;
            this.BtnRemove.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnRemove.FontUseCustom = false;
            this.BtnRemove.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnRemove.Location = new System.Drawing.Point(435, 195);
            this.BtnRemove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnRemove.Name = "BtnRemove";
            this.BtnRemove.Size = new System.Drawing.Size(90, 38);
            this.BtnRemove.TabIndex = 50;
            this.BtnRemove.Tag = "BTN_REMOVE_CAM";
            this.BtnRemove.Text = "Remove";
            this.BtnRemove.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnRemove.ButtonClick += new GalraRo.DorrezoButtonV04.ButtonClickHandler(this.BtnRemove_ButtonClick);
            // 
            // BtnAdd
            // 
            this.BtnAdd.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnAdd.CustomInt1 = 0;
            this.BtnAdd.CustomInt2 = 0;
            this.BtnAdd.CustomInt3 = 0;
            this.BtnAdd.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.FontUseCustom = false;
            this.BtnAdd.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAdd.Location = new System.Drawing.Point(254, 46);
            this.BtnAdd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(90, 38);
            this.BtnAdd.TabIndex = 49;
            this.BtnAdd.Tag = "BTN_ADD_CAM";
            this.BtnAdd.Text = "Add";
            this.BtnAdd.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnAdd.ButtonClick += new GalraRo.DorrezoButtonV04.ButtonClickHandler(this.BtnAdd_ButtonClick);
            // 
            // lbSelection
            // 
            this.lbSelection.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbSelection.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSelection.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelection.ForeColor = System.Drawing.Color.White;
            this.lbSelection.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSelection.Highlighted = false;
            this.lbSelection.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSelection.HotTracked = false;
            this.lbSelection.Location = new System.Drawing.Point(-3, 195);
            this.lbSelection.Margin = new System.Windows.Forms.Padding(4);
            this.lbSelection.Name = "lbSelection";
            this.lbSelection.Size = new System.Drawing.Size(76, 19);
            this.lbSelection.TabIndex = 13;
            this.lbSelection.Tag = "LB_SELECTION";
            this.lbSelection.Text = "Selection:";
            // 
            // lbCameras
            // 
            this.lbCameras.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbCameras.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbCameras.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCameras.ForeColor = System.Drawing.Color.White;
            this.lbCameras.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbCameras.Highlighted = false;
            this.lbCameras.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbCameras.HotTracked = false;
            this.lbCameras.Location = new System.Drawing.Point(-3, 46);
            this.lbCameras.Margin = new System.Windows.Forms.Padding(4);
            this.lbCameras.Name = "lbCameras";
            this.lbCameras.Size = new System.Drawing.Size(76, 19);
            this.lbCameras.TabIndex = 11;
            this.lbCameras.Tag = "LB_CAMERAS";
            this.lbCameras.Text = "Cameras:";
            // 
            // cbServer
            // 
            this.cbServer.AllString = "All";
            this.cbServer.CheckBoxMode = false;
            this.cbServer.CheckBoxModeRaiseEvent = false;
            this.cbServer.CheckBoxShowAll = false;
            this.cbServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbServer.ForeColor = System.Drawing.Color.White;
            this.cbServer.Highlighted = false;
            this.cbServer.ImageList = null;
            this.cbServer.Location = new System.Drawing.Point(73, 0);
            this.cbServer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbServer.MaximumSize = new System.Drawing.Size(9999, 24);
            this.cbServer.MinimumSize = new System.Drawing.Size(40, 24);
            this.cbServer.Name = "cbServer";
            this.cbServer.NoneString = "None";
            this.cbServer.SelectedIndex = -1;
            this.cbServer.Size = new System.Drawing.Size(175, 24);
            this.cbServer.TabIndex = 10;
            this.cbServer.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbServer.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.cbServer_SelectedIndexChanged);
            // 
            // lbServer
            // 
            this.lbServer.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lbServer.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbServer.ForeColor = System.Drawing.Color.White;
            this.lbServer.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbServer.Highlighted = false;
            this.lbServer.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbServer.HotTracked = false;
            this.lbServer.Location = new System.Drawing.Point(-3, 3);
            this.lbServer.Margin = new System.Windows.Forms.Padding(4);
            this.lbServer.Name = "lbServer";
            this.lbServer.Size = new System.Drawing.Size(76, 19);
            this.lbServer.TabIndex = 9;
            this.lbServer.Tag = "LB_SERVER";
            this.lbServer.Text = "Server:";
            // 
            // ListAvailable
            // 
            this.ListAvailable.AllString = "All";
            this.ListAvailable.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ListAvailable.CheckBoxMode = false;
            this.ListAvailable.CheckBoxShowAll = false;
            this.ListAvailable.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListAvailable.HotItem = -1;
            this.ListAvailable.HotTrack = false;
            this.ListAvailable.HotTrackKeepFocus = true;
            this.ListAvailable.ListBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ListAvailable.Location = new System.Drawing.Point(73, 46);
            this.ListAvailable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListAvailable.Name = "ListAvailable";
            this.ListAvailable.PopupMode = false;
            this.ListAvailable.RightClickSelectable = false;
            this.ListAvailable.SelectedIndex = -1;
            this.ListAvailable.Size = new System.Drawing.Size(175, 141);
            this.ListAvailable.TabIndex = 55;
            this.ListAvailable.UseToolTip = false;
            this.ListAvailable.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListAvailable_SelectedIndexChanged);
            this.ListAvailable.SelectedValueChanged += new GarneNix.SimpleEventHandler(this.ListAvailable_SelectedValueChanged);
            // 
            // ListSelection
            // 
            this.ListSelection.AllString = "All";
            this.ListSelection.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.ListSelection.CheckBoxMode = false;
            this.ListSelection.CheckBoxShowAll = false;
            this.ListSelection.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListSelection.HotItem = -1;
            this.ListSelection.HotTrack = false;
            this.ListSelection.HotTrackKeepFocus = true;
            this.ListSelection.ListBackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ListSelection.Location = new System.Drawing.Point(73, 195);
            this.ListSelection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ListSelection.Name = "ListSelection";
            this.ListSelection.PopupMode = false;
            this.ListSelection.RightClickSelectable = false;
            this.ListSelection.SelectedIndex = -1;
            this.ListSelection.Size = new System.Drawing.Size(356, 182);
            this.ListSelection.TabIndex = 56;
            this.ListSelection.UseToolTip = false;
            this.ListSelection.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ListSelection_SelectedIndexChanged);
            this.ListSelection.SelectedValueChanged += new GarneNix.SimpleEventHandler(this.ListSelection_SelectedValueChanged);
            // 
            // BtnDown
            // 
            this.BtnDown.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnDown.CustomInt1 = 0;
            this.BtnDown.CustomInt2 = 0;
            this.BtnDown.CustomInt3 = 0;
            this.BtnDown.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDown.FontUseCustom = false;
            this.BtnDown.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDown.Location = new System.Drawing.Point(435, 284);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Picture = global::ClientInterface.Properties.Resources.arrow_down;
            this.BtnDown.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_down2;
            this.BtnDown.Size = new System.Drawing.Size(44, 38);
            this.BtnDown.TabIndex = 54;
            this.BtnDown.Tag = "";
            this.BtnDown.Text = "Next";
            this.BtnDown.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnDown.ButtonClick += new GalraRo.DorrezoButtonV04.ButtonClickHandler(this.BtnDown_ButtonClick);
            // 
            // BtnUp
            // 
            this.BtnUp.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.BtnUp.CustomInt1 = 0;
            this.BtnUp.CustomInt2 = 0;
            this.BtnUp.CustomInt3 = 0;
            this.BtnUp.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnUp.FontUseCustom = false;
            this.BtnUp.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnUp.Location = new System.Drawing.Point(435, 244);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Picture = global::ClientInterface.Properties.Resources.arrow_up;
            this.BtnUp.PictureDisabled = global::ClientInterface.Properties.Resources.arrow_up2;
            this.BtnUp.Size = new System.Drawing.Size(44, 38);
            this.BtnUp.TabIndex = 53;
            this.BtnUp.Tag = "";
            this.BtnUp.Text = "Prev";
            this.BtnUp.TextFont = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
            this.BtnUp.ButtonClick += new GalraRo.DorrezoButtonV04.ButtonClickHandler(this.BtnUp_ButtonClick);
            // 
            // GroupSetupCamList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Controls.Add(this.ListSelection);
            this.Controls.Add(this.ListAvailable);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnRemove);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.lbSelection);
            this.Controls.Add(this.lbCameras);
            this.Controls.Add(this.cbServer);
            this.Controls.Add(this.lbServer);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GroupSetupCamList";
            this.Size = new System.Drawing.Size(720, 531);
            this.Load += new System.EventHandler(this.GroupSetupCamList_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.DorrezoLabelV02 lbServer;
        private GalraRo.DorrezoComboBoxV03 cbServer;
        private GalraRo.DorrezoLabelV02 lbCameras;
        private GalraRo.DorrezoLabelV02 lbSelection;
        private GalraRo.DorrezoButtonV04 BtnAdd;
        private GalraRo.DorrezoButtonV04 BtnRemove;
        private GalraRo.DorrezoButtonV04 BtnDown;
        private GalraRo.DorrezoButtonV04 BtnUp;
        private GalraRo.DorrezoListBoxV01 ListAvailable;
        private GalraRo.DorrezoListBoxV01 ListSelection;
    }
}
