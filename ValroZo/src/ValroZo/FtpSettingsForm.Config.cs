/*
 * The settings work of FtpSettingsForm: its constructor and records, the settings given by the
 * system form, moving them between the record and the dialog, the captions, and the C runtime
 * calls the form makes under its own names (strcpy_s, delete, DeleteArray).
 */
namespace ValroZo
{
    using System;

    public partial class FtpSettingsForm
    {
        /// <summary>
        /// Allocates the path buffer and both settings records. If any step throws, bConstructed
        /// stays false and the finally block disposes the base form before the exception goes on to
        /// the caller.
        /// </summary>
        public unsafe FtpSettingsForm(bool bEmbeddedMode)
        {
            // Set to true only after the last allocation, so the finally block can tell a
            // completed constructor from one cut short.
            bool bConstructed = false;
            try
            {
                this.InitializeComponent();
                // In embedded mode the form shows no control box, and the dialog is told the same
                // mode.
                base.ControlBox = !bEmbeddedMode;
                this.ftpSettingsDlg1.EmbeddedMode = bEmbeddedMode;
                this.m_bClosing = false;
                this.m_bSelectedAccept = false;
                // The 260-byte path buffer gets a zero first byte next, so ReadString sees empty
                // text until the installed path is written.
                this.m_pInstalledPath = (sbyte*)Module1.cis(260UL);
                *this.m_pInstalledPath = 0;
                // Both records have the same layout. SetOriginalConfig fills both, and FillGUI and
                // RefreshFromGUI work only on m_pFtpSettingsTemp, which leaves
                // m_pFtpSettingsOriginal as the values handed in.
                this.m_pFtpSettingsOriginal = (stCfgFileFtpSettings*)Module1.@new((ulong)sizeof(stCfgFileFtpSettings));
                this.m_pFtpSettingsTemp = (stCfgFileFtpSettings*)Module1.@new((ulong)sizeof(stCfgFileFtpSettings));
                bConstructed = true;
            }
            finally
            {
                // Reached with false only when an exception left the try block before its last
                // line.
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The settings to edit; the form works on copies.
        /// </summary>
        public unsafe void SetOriginalConfig(stCfgFileFtpSettings* pFtpSettings)
        {
            *this.m_pFtpSettingsOriginal = *pFtpSettings;
            *this.m_pFtpSettingsTemp = *pFtpSettings;
            // Keeps the form reachable until both struct copies through its raw pointers are done.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The dialog's captions (FtpSettings.ini of the English caption folder).
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            // The caption folder is fixed to English whatever the session language, and the path
            // is empty until m_pInstalledPath has been written.
            this.ftpSettingsDlg1.LoadOemSkin(CStandInObjects.ReadString(this.m_pInstalledPath), "English");
        }

        /// <summary>
        /// Copies the working record into the dialog. Byte flags become true for any nonzero value,
        /// and text fields are read as zero-terminated strings.
        /// </summary>
        private unsafe void FillGUI()
        {
            stCfgFileFtpSettings* p = this.m_pFtpSettingsTemp;
            this.ftpSettingsDlg1.EnableFtpNotifications = p->bEnable != 0;
            this.ftpSettingsDlg1.Address1 = CStandInObjects.ReadString(p->strAddress1);
            this.ftpSettingsDlg1.Port1 = p->nPort1;
            this.ftpSettingsDlg1.Username1 = CStandInObjects.ReadString(p->strUsername1);
            this.ftpSettingsDlg1.Password1 = CStandInObjects.ReadString(p->strPassword1);
            this.ftpSettingsDlg1.UseAlternateServer = p->bUseAlternate != 0;
            this.ftpSettingsDlg1.Address2 = CStandInObjects.ReadString(p->strAddress2);
            this.ftpSettingsDlg1.Port2 = p->nPort2;
            this.ftpSettingsDlg1.Username2 = CStandInObjects.ReadString(p->strUsername2);
            this.ftpSettingsDlg1.Password2 = CStandInObjects.ReadString(p->strPassword2);
            this.ftpSettingsDlg1.ImageSec = p->nImageSec;
            this.ftpSettingsDlg1.PreAlarm = p->nPreAlarm;
            this.ftpSettingsDlg1.PostAlarm = p->nPostAlarm;
            this.ftpSettingsDlg1.Resolution = p->nResolution;
            this.ftpSettingsDlg1.Compression = p->nCompression;
            this.ftpSettingsDlg1.IncludeDetectionBoxes = p->bIncludeDetectionBoxes != 0;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stores the dialog back into the working record. Flags are written as 1 or 0, so a stored
        /// flag of 2 read by FillGUI comes back as 1. Each text field is written through CopyString
        /// with a 256-byte limit.
        /// </summary>
        private unsafe void RefreshFromGUI()
        {
            stCfgFileFtpSettings* p = this.m_pFtpSettingsTemp;
            p->bEnable = (byte)(this.ftpSettingsDlg1.EnableFtpNotifications ? 1 : 0);
            CStandInObjects.CopyString(p->strAddress1, 256UL, this.ftpSettingsDlg1.Address1);
            p->nPort1 = this.ftpSettingsDlg1.Port1;
            CStandInObjects.CopyString(p->strUsername1, 256UL, this.ftpSettingsDlg1.Username1);
            CStandInObjects.CopyString(p->strPassword1, 256UL, this.ftpSettingsDlg1.Password1);
            p->bUseAlternate = (byte)(this.ftpSettingsDlg1.UseAlternateServer ? 1 : 0);
            CStandInObjects.CopyString(p->strAddress2, 256UL, this.ftpSettingsDlg1.Address2);
            p->nPort2 = this.ftpSettingsDlg1.Port2;
            CStandInObjects.CopyString(p->strUsername2, 256UL, this.ftpSettingsDlg1.Username2);
            CStandInObjects.CopyString(p->strPassword2, 256UL, this.ftpSettingsDlg1.Password2);
            p->nImageSec = this.ftpSettingsDlg1.ImageSec;
            p->nPreAlarm = this.ftpSettingsDlg1.PreAlarm;
            p->nPostAlarm = this.ftpSettingsDlg1.PostAlarm;
            p->nResolution = this.ftpSettingsDlg1.Resolution;
            p->nCompression = this.ftpSettingsDlg1.Compression;
            p->bIncludeDetectionBoxes = (byte)(this.ftpSettingsDlg1.IncludeDetectionBoxes ? 1 : 0);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards to Module1 with the size unchanged; delete and DeleteArray below likewise only
        /// pass their arguments on.
        /// </summary>
        private static unsafe void strcpy_s(sbyte* pDst, ulong nSize, sbyte* pSrc)
        {
            Module1.strcpy_s(pDst, nSize, pSrc);
        }

        private static unsafe void delete(void* p, ulong nSize)
        {
            Module1.delete(p, nSize);
        }

        private static unsafe void DeleteArray(void* p)
        {
            // DeleteArray takes no size and passes the pointer alone to Module1.cit.
            Module1.cit(p);
        }
    }
}
