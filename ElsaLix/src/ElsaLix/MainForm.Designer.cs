using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ElsaLix
{
    partial class MainForm
    {
        // Il s'agit du destructeur du formulaire.
        // À utiliser pour être sûr de nettoyer correctement les ressources.
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            if (A_0)
            {
                try
                {
                    DisposeResources();
                }
                finally
                {
                    base.Dispose(A_0);
                }
            }
            else
            {
                base.Dispose(A_0);
            }
        }
        // Remarque : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.UIMainDlg = new ClientInterface.MainDlg2();
            this.panelHider = new System.Windows.Forms.Panel();
            this.BtnDebugClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UIMainDlg
            // 
            this.UIMainDlg.Action = "Home Preset Call";
            this.UIMainDlg.AlarmInputCount = 8;
            this.UIMainDlg.AlarmOutputCount = 16;
            this.UIMainDlg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.UIMainDlg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UIMainDlg.Location = new System.Drawing.Point(0, 0);
            this.UIMainDlg.Name = "UIMainDlg";
            this.UIMainDlg.Password = null;
            this.UIMainDlg.Size = new System.Drawing.Size(790, 601);
            this.UIMainDlg.Status = "Disabled";
            this.UIMainDlg.TabIndex = 0;
            this.UIMainDlg.Username = null;
            this.UIMainDlg.ButtonSetup += new System.EventHandler(this.UIMainDlg_ButtonSetup);
            this.UIMainDlg.MousePtzMoveBegin += new GarneNix.PositionEventHandler(this.UIMainDlg_MousePtzMoveBegin);
            this.UIMainDlg.WindowRectDrawBegin += new System.EventHandler(this.UIMainDlg_WindowRectDrawBegin);
            this.UIMainDlg.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.UIMainDlg_PtzAbsolutePositionning);
            this.UIMainDlg.PtzStart += new GarneNix.SimpleEventHandler(this.UIMainDlg_PtzStart);
            this.UIMainDlg.ButtonDisconnectServer += new System.EventHandler(this.UIMainDlg_ButtonDisconnectServer);
            this.UIMainDlg.MousePtzMoveDone += new GarneNix.PositionEventHandler(this.UIMainDlg_MousePtzMoveDone);
            this.UIMainDlg.ComboServerChanged += new GarneNix.SimpleEventHandler(this.UIMainDlg_ComboServerChanged);
            this.UIMainDlg.Load += new System.EventHandler(this.UIMainDlg_Load);
            this.UIMainDlg.AlarmOutputClicked += new GarneNix.SimpleEventHandler(this.UIMainDlg_AlarmOutputClicked);
            this.UIMainDlg.WindowRightClick += new GarneNix.PositionEventHandler(this.UIMainDlg_WindowRightClick);
            this.UIMainDlg.ButtonConfig += new ClientInterface.ButtonConfigEventHandler(this.UIMainDlg_ButtonConfig);
            this.UIMainDlg.ButtonFullscreen += new System.EventHandler(this.UIMainDlg_ButtonFullscreen);
            this.UIMainDlg.ButtonPlayback += new System.EventHandler(this.UIMainDlg_ButtonPlayback);
            this.UIMainDlg.ButtonClose += new System.EventHandler(this.UIMainDlg_ButtonClose);
            this.UIMainDlg.ButtonCamera += new System.EventHandler(this.UIMainDlg_ButtonCamera);
            this.UIMainDlg.MousePtzMove += new GarneNix.PositionEventHandler(this.UIMainDlg_MousePtzMove);
            this.UIMainDlg.CheckBoxRememberMe += new GarneNix.SimpleEventHandler(this.UIMainDlg_CheckBoxRememberMe);
            this.UIMainDlg.PtzStop += new System.EventHandler(this.UIMainDlg_PtzStop);
            this.UIMainDlg.ButtonConnectServer += new GarneNix.SimpleEventHandler(this.UIMainDlg_ButtonConnectServer);
            this.UIMainDlg.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.UIMainDlg_ZoomSliderChanged);
            this.UIMainDlg.ViewChanged += new GarneNix.ViewChangedEventHandler(this.UIMainDlg_ViewChanged);
            this.UIMainDlg.ButtonCallPreset += new GarneNix.SimpleEventHandler(this.UIMainDlg_ButtonCallPreset);
            this.UIMainDlg.WindowRectDrawn += new GarneNix.PositionEventHandler(this.UIMainDlg_WindowRectDrawn);
            this.UIMainDlg.ButtonManual += new GarneNix.SimpleEventHandler(this.UIMainDlg_ButtonManual);
            this.UIMainDlg.MonitorResized += new GarneNix.SimpleEventHandler(this.UIMainDlg_MonitorResized);
            this.UIMainDlg.CameraOrderChangeBegin += new GarneNix.SimpleEventHandler(this.UIMainDlg_CameraOrderChangeBegin);
            this.UIMainDlg.CameraOrderChanged += new GarneNix.SimpleEventHandler(this.UIMainDlg_CameraOrderChanged);
            this.UIMainDlg.ButtonNextCamera += new System.EventHandler(this.UIMainDlg_ButtonNextCamera);
            this.UIMainDlg.ButtonPreviousCamera += new System.EventHandler(this.UIMainDlg_ButtonPreviousCamera);
            this.UIMainDlg.MenuOrganizeClicked += new GarneNix.SimpleEventHandler(this.UIMainDlg_MenuOrganizeClicked);
            this.UIMainDlg.ButtonUpgradeVersion += new GarneNix.SimpleEventHandler(this.UIMainDlg_ButtonUpgradeVersion);
            // 
            // panelHider
            // 
            this.panelHider.Location = new System.Drawing.Point(0, 0);
            this.panelHider.Name = "panelHider";
            this.panelHider.Size = new System.Drawing.Size(200, 100);
            this.panelHider.TabIndex = 1;
            // 
            // BtnDebugClose
            // 
            this.BtnDebugClose.Location = new System.Drawing.Point(0, 1);
            this.BtnDebugClose.Name = "BtnDebugClose";
            this.BtnDebugClose.Size = new System.Drawing.Size(56, 23);
            this.BtnDebugClose.TabIndex = 2;
            this.BtnDebugClose.Text = "CLOSE";
            this.BtnDebugClose.UseVisualStyleBackColor = true;
            this.BtnDebugClose.Click += new System.EventHandler(this.BtnDebugClose_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(793, 596);
            this.Controls.Add(this.BtnDebugClose);
            this.Controls.Add(this.panelHider);
            this.Controls.Add(this.UIMainDlg);
            this.Enabled = false;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(731, 400);
            this.Name = "MainForm";
            this.Text = "GardeNex OneTrack";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.ResumeLayout(false);

        }
    }
}
