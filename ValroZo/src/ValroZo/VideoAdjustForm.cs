/*
 * Adjusts brightness, contrast and saturation on a private copy of a system configuration, with a
 * live preview. The caller prepares the form before showing it: SetOriginalConfig fills
 * m_pConfigTemp, and the other setters supply the connection, the owning GeneralForm, the camera
 * and the installed path. Each slider change goes straight to the system connection for the
 * preview, while RefreshFromGUI runs on pattern change and on accept. On load the preview window
 * is registered with the GeneralForm, and it is removed on the final close pass. Afterwards the
 * caller checks bSelectedAccept and reads the copy through GetModifiedConfig.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class VideoAdjustForm : Form
    {
        private IContainer components;
        private VideoAdjustDlg videoAdjustDlg1;
        /// <summary>
        /// A 260-byte buffer allocated in the constructor and starting as an empty string.
        /// SetInstalledPath copies into it within that bound.
        /// </summary>
        protected unsafe sbyte* m_pInstalledPath;
        protected bool m_bEmbeddedMode;
        /// <summary>
        /// Drives the same two-pass close as GeneralForm: the first FormClosing sets it and reposts
        /// Close.
        /// </summary>
        protected bool m_bClosing;
        protected Form m_pSubForm;
        /// <summary>
        /// True only after accept. Load and cancel reset it to false.
        /// </summary>
        protected bool m_bSelectedAccept;
        /// <summary>
        /// The owner whose display window list receives the preview window. While it is null, no
        /// window is registered or removed.
        /// </summary>
        protected GeneralForm m_pGeneralForm;
        protected unsafe CDorrezoSystemConnectionWrapper* m_pSystemConnection;
        protected int m_nCamNo;
        /// <summary>
        /// The pattern whose values the GUI currently shows. It changes only in the PatternChanged
        /// handler.
        /// </summary>
        protected int m_nPatternNo;
        /// <summary>
        /// Kept so that DeleteVideoWindows unregisters the same window that CreateVideoWindows
        /// registered.
        /// </summary>
        protected unsafe HWND__* m_hInterfaceWnd;
        protected unsafe CConfigServerSystem* m_pConfigTemp;

        public unsafe VideoAdjustForm(bool bEmbeddedMode)
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.m_bEmbeddedMode = bEmbeddedMode;
                this.ControlBox = !this.m_bEmbeddedMode;
                this.videoAdjustDlg1.EmbeddedMode = this.m_bEmbeddedMode;
                this.m_bClosing = false;
                this.m_pSubForm = null;
                this.m_bSelectedAccept = false;
                this.m_pSystemConnection = null;
                this.m_pGeneralForm = null;
                this.m_nCamNo = 0;
                this.m_nPatternNo = 0;
                this.m_hInterfaceWnd = null;
                // A 0x10-byte native allocation. Both branches set flag2, so the delete in the
                // finally runs only if ConstructConfigServerSystem throws.
                CConfigServerSystem* system = (CConfigServerSystem*) Native.@new(0x10UL);
                bool flag2 = false;
                try
                {
                    CConfigServerSystem* systemRef;
                    if (system != null)
                    {
                        systemRef = Imports.ConstructConfigServerSystem(system);
                        flag2 = true;
                    }
                    else
                    {
                        systemRef = null;
                        flag2 = true;
                    }
                    this.m_pConfigTemp = systemRef;
                }
                finally
                {
                    if (!flag2)
                    {
                        Native.delete(system, 0x10UL);
                    }
                }
                Imports.InitConfigServerSystem(this.m_pConfigTemp);
                // Writing a zero to the first byte makes the buffer a valid empty string before
                // any SetInstalledPath call.
                sbyte* numPtr = (sbyte*) Native.Alloc(260UL);
                this.m_pInstalledPath = numPtr;
                *numPtr = 0;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeManaged()
        {
            this.Cleanup();
            IContainer components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DisposeNative()
        {
            this.Cleanup();
        }

        protected void ButtonCancelInternal()
        {
            this.m_bSelectedAccept = false;
            this.Close();
        }

        /// <summary>
        /// Stores the dialog's video window handle and registers it with the owner, passing false
        /// and true as given.
        /// </summary>
        protected unsafe void CreateVideoWindows()
        {
            void* voidPtr = this.videoAdjustDlg1.GetVideoWnd().ToPointer();
            this.m_hInterfaceWnd = (HWND__*) voidPtr;
            GeneralForm form = this.m_pGeneralForm;
            if (form != null)
            {
                form.DisplayWindowAdd((HWND__*) voidPtr, false, true);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The stored handle is cleared only when an owner exists.
        /// </summary>
        protected unsafe void DeleteVideoWindows()
        {
            GeneralForm form = this.m_pGeneralForm;
            if (form != null)
            {
                form.DisplayWindowRemove(this.m_hInterfaceWnd);
                this.m_hInterfaceWnd = null;
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.videoAdjustDlg1 = new VideoAdjustDlg();
            base.SuspendLayout();
            this.videoAdjustDlg1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.videoAdjustDlg1.Brightness = 50;
            this.videoAdjustDlg1.Contrast = 50;
            this.videoAdjustDlg1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.videoAdjustDlg1.Location = new System.Drawing.Point(3, 3);
            this.videoAdjustDlg1.Name = "videoAdjustDlg1";
            this.videoAdjustDlg1.Saturation = 0x4b;
            this.videoAdjustDlg1.Size = new System.Drawing.Size(710, 0x133);
            this.videoAdjustDlg1.TabIndex = 0;
            this.videoAdjustDlg1.ButtonCancel += new EventHandler(this.videoAdjustDlg1_ButtonCancel);
            this.videoAdjustDlg1.SaturationChanged += new GarneNix.SimpleEventHandler(this.videoAdjustDlg1_SaturationChanged);
            this.videoAdjustDlg1.ContrastChanged += new GarneNix.SimpleEventHandler(this.videoAdjustDlg1_ContrastChanged);
            this.videoAdjustDlg1.ButtonAccept += new EventHandler(this.videoAdjustDlg1_ButtonAccept);
            this.videoAdjustDlg1.BrightnessChanged += new GarneNix.SimpleEventHandler(this.videoAdjustDlg1_BrightnessChanged);
            this.videoAdjustDlg1.PatternChanged += new GarneNix.SimpleEventHandler(this.videoAdjustDlg1_PatternChanged);
            this.videoAdjustDlg1.ButtonPattern += new EventHandler(this.videoAdjustDlg1_ButtonPattern);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = GalraRoDefines.SkinColor.Bkg;
            base.ClientSize = new System.Drawing.Size(0x2cb, 0x13a);
            base.Controls.Add(this.videoAdjustDlg1);
            base.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "VideoAdjustForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "VideoAdjustForm";
            base.Load += new EventHandler(this.VideoAdjustForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.VideoAdjustForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The first pass cancels and reposts Close. The second pass unregisters the preview
        /// window.
        /// </summary>
        private void VideoAdjustForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.m_bClosing)
            {
                this.m_bClosing = true;
                e.Cancel = true;
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                this.DeleteVideoWindows();
            }
        }

        /// <summary>
        /// The preview window is registered before the GUI is filled, and acceptance is reset on
        /// every load.
        /// </summary>
        private void VideoAdjustForm_Load(object sender, EventArgs e)
        {
            this.CreateVideoWindows();
            this.LoadOemSkin();
            this.m_bSelectedAccept = false;
            this.FillGUI();
        }

        /// <summary>
        /// Each slider handler sends only its own value: the flag next to the changed value is
        /// true, and the others are false with 50, 50 and 0x4b, the designer defaults. Nothing is
        /// sent while there is no system connection.
        /// </summary>
        private unsafe void videoAdjustDlg1_BrightnessChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            CDorrezoSystemConnectionWrapper* wrapper = this.m_pSystemConnection;
            if (wrapper != null)
            {
                Imports.SetVideoAdjustment(wrapper, 0, true, (int) e.nParam1, false, 50, false, 0x4b);
            }
            GC.KeepAlive(this);
        }

        private unsafe void videoAdjustDlg1_ContrastChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            CDorrezoSystemConnectionWrapper* wrapper = this.m_pSystemConnection;
            if (wrapper != null)
            {
                Imports.SetVideoAdjustment(wrapper, 0, false, 50, true, (int) e.nParam1, false, 0x4b);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// RefreshFromGUI runs before the accept flag is set and the close begins.
        /// </summary>
        private void videoAdjustDlg1_ButtonAccept(object sender, EventArgs e)
        {
            this.RefreshFromGUI();
            this.m_bSelectedAccept = true;
            this.Close();
        }

        private void videoAdjustDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Values for the old pattern are saved before switching, then the GUI is refilled for the
        /// new one. Choosing the pattern already shown does nothing.
        /// </summary>
        private void videoAdjustDlg1_PatternChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            int pattern = (int) e.nParam1;
            if (this.m_nPatternNo != pattern)
            {
                this.RefreshFromGUI();
                this.m_nPatternNo = pattern;
                this.FillGUI();
            }
        }

        private unsafe void videoAdjustDlg1_SaturationChanged(object sender, GarneNix.SimpleEventArgs e)
        {
            CDorrezoSystemConnectionWrapper* wrapper = this.m_pSystemConnection;
            if (wrapper != null)
            {
                Imports.SetVideoAdjustment(wrapper, 0, false, 50, false, 50, true, (int) e.nParam1);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    this.DisposeManaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.DisposeNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Closes any sub form, then cancels, so bSelectedAccept reads false afterwards.
        /// </summary>
        public void OnConfigAccessLost()
        {
            Form form = this.m_pSubForm;
            if (form != null)
            {
                form.Close();
            }
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Same as OnConfigAccessLost: closes any sub form and cancels without accepting.
        /// </summary>
        public void OnConnectionLost()
        {
            Form form = this.m_pSubForm;
            if (form != null)
            {
                form.Close();
            }
            this.ButtonCancelInternal();
        }

        public bool bSelectedAccept() => 
            this.m_bSelectedAccept;

        /// <summary>
        /// Hands out the form's own working-copy pointer rather than a copy.
        /// </summary>
        public unsafe void GetModifiedConfig(CConfigServerSystem** pConfigServerSystem)
        {
            *pConfigServerSystem = this.m_pConfigTemp;
        }

        public void SetGeneralForm(GeneralForm pGeneralForm)
        {
            this.m_pGeneralForm = pGeneralForm;
        }

        public void SetInitialCamera(int nCamNo)
        {
            this.m_nCamNo = nCamNo;
        }

        /// <summary>
        /// strcpy_s limits the copy to the 260-byte buffer, terminator included.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            Imports.strcpy_s(this.m_pInstalledPath, 260UL, pPath);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies the caller's configuration into the working copy, passing false, so edits made
        /// here go to m_pConfigTemp, not to pConfigServerSystem.
        /// </summary>
        public unsafe void SetOriginalConfig(CConfigServerSystem* pConfigServerSystem)
        {
            Imports.CopyConfigServerSystem(pConfigServerSystem, this.m_pConfigTemp, false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// While this is null, the slider handlers send nothing.
        /// </summary>
        public unsafe void SetSystemConnection(CDorrezoSystemConnectionWrapper* pSystemConnection)
        {
            this.m_pSystemConnection = pSystemConnection;
        }
    }
}
