using GarneNix;

namespace DialogInterface
{
    partial class VstDualComboBox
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
            this.Combo0 = new GalraRo.VstComboBoxV03();
            this.Combo1 = new GalraRo.VstComboBoxV03();
            this.SuspendLayout();
            // 
            // Combo0
            // 
            this.Combo0.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Combo0.CheckBoxMode = false;
            this.Combo0.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Combo0.ForeColor = System.Drawing.Color.White;
            this.Combo0.Highlighted = false;
            this.Combo0.ImageList = null;
            this.Combo0.Location = new System.Drawing.Point(41, 15);
            this.Combo0.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Combo0.MaximumSize = new System.Drawing.Size(9999, 24);
            this.Combo0.MinimumSize = new System.Drawing.Size(40, 24);
            this.Combo0.Name = "Combo0";
            this.Combo0.NoneString = "None";
            this.Combo0.SelectedIndex = -1;
            this.Combo0.Size = new System.Drawing.Size(280, 24);
            this.Combo0.TabIndex = 0;
            this.Combo0.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Combo0.SelectedIndexChanged += new SimpleEventHandler(this.Combo0_SelectedIndexChanged);
            // 
            // Combo1
            // 
            this.Combo1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.Combo1.CheckBoxMode = false;
            this.Combo1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Combo1.ForeColor = System.Drawing.Color.White;
            this.Combo1.Highlighted = false;
            this.Combo1.ImageList = null;
            this.Combo1.Location = new System.Drawing.Point(77, 85);
            this.Combo1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Combo1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.Combo1.MinimumSize = new System.Drawing.Size(40, 24);
            this.Combo1.Name = "Combo1";
            this.Combo1.NoneString = "None";
            this.Combo1.SelectedIndex = -1;
            this.Combo1.Size = new System.Drawing.Size(280, 24);
            this.Combo1.TabIndex = 1;
            this.Combo1.TextFont = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Combo1.SelectedIndexChanged += new SimpleEventHandler(this.Combo1_SelectedIndexChanged);
            // 
            // VstDualComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.Combo1);
            this.Controls.Add(this.Combo0);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VstDualComboBox";
            this.Size = new System.Drawing.Size(435, 194);
            this.Load += new System.EventHandler(this.VstDualComboBox_Load);
            this.Resize += new System.EventHandler(this.VstDualComboBox_Resize);
            this.ResumeLayout(false);
        }

        private GalraRo.VstComboBoxV03 Combo0;
        private GalraRo.VstComboBoxV03 Combo1;
    }
}
