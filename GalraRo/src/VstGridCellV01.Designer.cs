namespace GalraRo
{
    partial class VstGridCellV01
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VstGridCellV01
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Yellow;
            this.Name = "VstGridCellV01";
            this.Size = new System.Drawing.Size(286, 173);
            this.Load += new System.EventHandler(this.VstGridCellV01_Load);
            this.VisibleChanged += new System.EventHandler(this.VstGridCellV01_VisibleChanged);
            this.Resize += new System.EventHandler(this.VstGridCellV01_Resize);
            this.ForeColorChanged += new System.EventHandler(this.VstGridCellV01_ForeColorChanged);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
