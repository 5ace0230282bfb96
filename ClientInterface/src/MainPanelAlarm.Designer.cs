namespace ClientInterface
{
    partial class MainPanelAlarm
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
            this.groupInput = new GalraRo.VstGroupBoxV01();
            this.FirstInputButton = new GalraRo.VstAlarmButtonV01();
            this.groupOutput = new GalraRo.VstGroupBoxV01();
            this.FirstOutputButton = new GalraRo.VstAlarmButtonV01();
            this.groupInput.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupInput
            // 
            this.groupInput.CheckBoxMode = false;
            this.groupInput.Checked = false;
            this.groupInput.Controls.Add(this.FirstInputButton);
            this.groupInput.ForeColor = System.Drawing.Color.White;
            this.groupInput.Location = new System.Drawing.Point(8, 114);
            this.groupInput.Name = "groupInput";
            this.groupInput.RadioButtonMode = false;
            this.groupInput.Size = new System.Drawing.Size(186, 105);
            this.groupInput.TabIndex = 4;
            this.groupInput.TabStop = false;
            this.groupInput.Tag = "LB_ALARM_INPUTS";
            this.groupInput.Text = "Inputs";
            this.groupInput.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // FirstInputButton
            // 
            this.FirstInputButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.FirstInputButton.Clickable = true;
            this.FirstInputButton.ColorIndex = 1;
            this.FirstInputButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstInputButton.Location = new System.Drawing.Point(19, 31);
            this.FirstInputButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FirstInputButton.MaximumSize = new System.Drawing.Size(13, 13);
            this.FirstInputButton.MinimumSize = new System.Drawing.Size(13, 13);
            this.FirstInputButton.Name = "FirstInputButton";
            this.FirstInputButton.Size = new System.Drawing.Size(13, 13);
            this.FirstInputButton.State = false;
            this.FirstInputButton.TabIndex = 0;
            this.FirstInputButton.TabStop = false;
            this.FirstInputButton.Tag = "";
            this.FirstInputButton.ToolTip = "";
            this.FirstInputButton.ButtonClick += new GarneNix.SimpleEventHandler(this.FirstInputButton_ButtonClick);
            // 
            // groupOutput
            // 
            this.groupOutput.CheckBoxMode = false;
            this.groupOutput.Checked = false;
            this.groupOutput.Controls.Add(this.FirstOutputButton);
            this.groupOutput.ForeColor = System.Drawing.Color.White;
            this.groupOutput.Location = new System.Drawing.Point(8, 3);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.RadioButtonMode = false;
            this.groupOutput.Size = new System.Drawing.Size(186, 105);
            this.groupOutput.TabIndex = 3;
            this.groupOutput.TabStop = false;
            this.groupOutput.Tag = "LB_ALARM_OUTPUTS";
            this.groupOutput.Text = "Outputs";
            this.groupOutput.TextFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // FirstOutputButton
            // 
            this.FirstOutputButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.FirstOutputButton.Clickable = true;
            this.FirstOutputButton.ColorIndex = 0;
            this.FirstOutputButton.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstOutputButton.Location = new System.Drawing.Point(19, 31);
            this.FirstOutputButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FirstOutputButton.MaximumSize = new System.Drawing.Size(13, 13);
            this.FirstOutputButton.MinimumSize = new System.Drawing.Size(13, 13);
            this.FirstOutputButton.Name = "FirstOutputButton";
            this.FirstOutputButton.Size = new System.Drawing.Size(13, 13);
            this.FirstOutputButton.State = false;
            this.FirstOutputButton.TabIndex = 0;
            this.FirstOutputButton.Tag = "";
            this.FirstOutputButton.ToolTip = "";
            this.FirstOutputButton.ButtonClick += new GarneNix.SimpleEventHandler(this.FirstOutputButton_ButtonClick);
            // 
            // MainPanelAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.Controls.Add(this.groupInput);
            this.Controls.Add(this.groupOutput);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MainPanelAlarm";
            this.Size = new System.Drawing.Size(202, 633);
            this.Load += new System.EventHandler(this.MainPanelAlarm_Load);
            this.groupInput.ResumeLayout(false);
            this.groupInput.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.ResumeLayout(false);
        }

        private GalraRo.VstAlarmButtonV01 FirstOutputButton;
        private GalraRo.VstGroupBoxV01 groupOutput;
        private GalraRo.VstGroupBoxV01 groupInput;
        private GalraRo.VstAlarmButtonV01 FirstInputButton;
    }
}
