/*
 * Designer layout of GroupSetupDlg: the group name, the camera lists and the Accept and Cancel buttons.
 */
namespace ClientInterface
{
    partial class GroupSetupDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.lbGroupName = new GalraRo.VstLabelV02(this.components);
            this.tbGroupName = new GalraRo.VstTextBoxV01();
            this.groupSetupCamList1 = new ClientInterface.GroupSetupCamList();
            this.BtnAccept = new GalraRo.VstButtonV04();
            this.BtnCancel = new GalraRo.VstButtonV04();
            this.SuspendLayout();
            // 
            // lbGroupName
            // 
            this.lbGroupName.ForeColor = System.Drawing.Color.White;
            this.lbGroupName.Location = new System.Drawing.Point(10, 13);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(76, 19);
            this.lbGroupName.TabIndex = 0;
            this.lbGroupName.Tag = "LB_GROUP_NAME";
            this.lbGroupName.Text = "Name:";
            // 
            // tbGroupName
            // 
            this.tbGroupName.Location = new System.Drawing.Point(83, 10);
            this.tbGroupName.MaxLength = 254;
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new System.Drawing.Size(250, 24);
            this.tbGroupName.TabIndex = 1;
            // 
            // groupSetupCamList1
            // 
            this.groupSetupCamList1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.groupSetupCamList1.Location = new System.Drawing.Point(10, 46);
            this.groupSetupCamList1.Name = "groupSetupCamList1";
            this.groupSetupCamList1.Size = new System.Drawing.Size(560, 410);
            this.groupSetupCamList1.TabIndex = 2;
            // 
            // BtnAccept
            // 
            this.BtnAccept.Location = new System.Drawing.Point(380, 470);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 3;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(476, 470);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // GroupSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.lbGroupName);
            this.Controls.Add(this.tbGroupName);
            this.Controls.Add(this.groupSetupCamList1);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GroupSetupDlg";
            this.Size = new System.Drawing.Size(620, 536);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstLabelV02 lbGroupName;
        private GalraRo.VstTextBoxV01 tbGroupName;
        private ClientInterface.GroupSetupCamList groupSetupCamList1;
        private GalraRo.VstButtonV04 BtnAccept;
        private GalraRo.VstButtonV04 BtnCancel;
    }
}
