/*
 * The remaining members of PatternForm: the constructor (its own pattern list, the scratch item
 * of each pattern kind and the path buffer), the captions and the texts of each kind, the pattern
 * names between the form's list and the dialog, a pattern added (refused past the most patterns a
 * kind may have), releasing the buffers, and EditPatterns, through which the forms' pattern
 * buttons open this form on a list of pattern names.
 */
namespace ValroZo
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using GarneNix;

    public partial class PatternForm
    {
        /// <summary>
        /// The most patterns of one kind.
        /// </summary>
        private const int MAX_PATTERN_COUNT = 16;
        private const uint PATTERN_NAME_SIZE = 256;

        public unsafe PatternForm()
        {
            bool bInitialized = false;
            try
            {
                this.InitializeComponent();
                this.m_bClosing = false;
                this.m_bSelectedAccept = false;
                this.m_nPatternType = -1;
                this.m_nHighestPatternInUse = 0;
                // Zeroed, so the path is empty until SetInstalledPath.
                this.m_pInstalledPath = (sbyte*)NativeMethods.@new(260UL);
                this.m_pPatternList = NativeMethods.CLinkedList_CTor((CLinkedList*)NativeMethods.@new((ulong)sizeof(CLinkedList)));
                this.m_pProfile = (stCfgFileProfile*)NativeMethods.@new((ulong)sizeof(stCfgFileProfile));
                this.m_pTourPattern = (stCfgTourPattern*)NativeMethods.@new((ulong)sizeof(stCfgTourPattern));
                this.m_pAlarm = (stCfgAlarmPattern*)NativeMethods.@new((ulong)sizeof(stCfgAlarmPattern));
                this.m_pZone = (stCfgZonePattern*)NativeMethods.@new((ulong)sizeof(stCfgZonePattern));
                this.m_pVideoAdjust = (stCfgFileVideoAdjustPattern*)NativeMethods.@new((ulong)sizeof(stCfgFileVideoAdjustPattern));
                this.m_pMotionZone = (stCfgFileMotionZonePattern*)NativeMethods.@new((ulong)sizeof(stCfgFileMotionZonePattern));
                this.m_pCameraPattern = (stCfgCameraPattern*)NativeMethods.@new((ulong)sizeof(stCfgCameraPattern));
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Opens a pattern form on the pattern names oNames of kind nKind, owned by oOwner, which
        /// keeps it in oSubForm while it shows. True when accepted, with the new names and, for each,
        /// the number it had plus one (0 for an added pattern).
        /// </summary>
        internal static unsafe bool EditPatterns(Form oOwner, sbyte* pInstalledPath, List<string> oNames, int nKind,
            ref Form oSubForm, out List<string> oNewNames, out int[] nOriginal)
        {
            oNewNames = oNames;
            nOriginal = null;
            CLinkedList* pList = CStandInRecords.CreatePatternList(oNames, nKind);
            PatternForm oForm = new PatternForm();
            try
            {
                oSubForm = oForm;
                oForm.SetInstalledPath(pInstalledPath);
                oForm.SetOriginalConfig(pList, nKind, oNames.Count - 1);
                oForm.ShowDialog(oOwner);
                if (!oForm.bSelectedAccept())
                {
                    return false;
                }
                CLinkedList* pModified = null;
                oForm.GetModifiedConfig(&pModified);
                oNewNames = CStandInRecords.ReadPatternList(pModified, nKind, out nOriginal);
                return true;
            }
            finally
            {
                oSubForm = null;
                oForm.Dispose();
                CStandInRecords.DestroyPatternList(pList);
            }
        }

        /// <summary>
        /// The scratch item of the form's pattern kind and its size; null for an unknown kind.
        /// </summary>
        private unsafe void* PatternBuffer(out int nSize)
        {
            switch (this.m_nPatternType)
            {
                case 0: nSize = sizeof(stCfgFileProfile); return this.m_pProfile;
                case 1: nSize = sizeof(stCfgTourPattern); return this.m_pTourPattern;
                case 2: nSize = sizeof(stCfgAlarmPattern); return this.m_pAlarm;
                case 3:
                case 4:
                case 5: nSize = sizeof(stCfgZonePattern); return this.m_pZone;
                case 6: nSize = sizeof(stCfgFileVideoAdjustPattern); return this.m_pVideoAdjust;
                case 7: nSize = sizeof(stCfgFileMotionZonePattern); return this.m_pMotionZone;
                case 8: nSize = sizeof(stCfgCameraPattern); return this.m_pCameraPattern;
                default: nSize = 0; return null;
            }
        }

        /// <summary>
        /// The dialog's captions (Pattern.ini of the English caption folder), and the messages and
        /// labels of each pattern kind from the same file.
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            string sPath = CStandInObjects.ReadString(this.m_pInstalledPath);
            this.patternDlg1.LoadOemSkin(sPath, "English");
            VstTools.CIniFileTools oIni = new VstTools.CIniFileTools();
            oIni.SetNewPathAndFileName(sPath, "\\Captions\\English\\", "Pattern.ini");
            Func<string, string, string> fnEmpty = (sKey, sKind) => oIni.Read("MESSAGES", "MSG_EMPTY_" + sKey, "Keep one " + sKind + " pattern at least.");
            Func<string, string, string> fnFull = (sKey, sKind) => oIni.Read("MESSAGES", "MSG_FULL_" + sKey, "No more " + sKind + " patterns can be added.");
            Func<string, string, string> fnDesc = (sKey, sKind) => oIni.Read("LABELS", "LB_DESC_" + sKey, "The " + sKind + " patterns, in order. Double-click a pattern to rename it.");
            Func<string, string, string> fnNew = (sKey, sKind) => oIni.Read("LABELS", "LB_NEW_" + sKey, char.ToUpper(sKind[0]) + sKind.Substring(1) + " pattern");
            string sEmpty = oIni.Read("MESSAGES", "MSG_EMPTY1", "No pattern");
            string sFull = oIni.Read("MESSAGES", "MSG_FULL1", "Too many patterns");
            string sName = oIni.Read("LABELS", "LB_NAME", "Pattern name");
            this.m_sMsgEmptyProfile1 = this.m_sMsgEmptyTour1 = this.m_sMsgEmptyAlarm1 = this.m_sMsgEmptyMask1 = this.m_sMsgEmptyDetection1 = sEmpty;
            this.m_sMsgEmptyTransition1 = this.m_sMsgEmptyVideoAdjust1 = this.m_sMsgEmptyMotion1 = this.m_sMsgEmptyCamera1 = sEmpty;
            this.m_sMsgFullProfile1 = this.m_sMsgFullTour1 = this.m_sMsgFullAlarm1 = this.m_sMsgFullMask1 = this.m_sMsgFullDetection1 = sFull;
            this.m_sMsgFullTransition1 = this.m_sMsgFullVideoAdjust1 = this.m_sMsgFullMotion1 = this.m_sMsgFullCamera1 = sFull;
            this.m_sLabelNameProfile = this.m_sLabelNameTour = this.m_sLabelNameCamera = this.m_sLabelNameAlarm = this.m_sLabelNameMask = sName;
            this.m_sLabelNameDetection = this.m_sLabelNameTransition = this.m_sLabelNameVideoAdjust = this.m_sLabelNameMotion = sName;
            this.m_sMsgEmptyProfile2 = fnEmpty("PROFILE2", "profile");
            this.m_sMsgEmptyTour2 = fnEmpty("TOUR2", "tour");
            this.m_sMsgEmptyAlarm2 = fnEmpty("ALARM2", "alarm");
            this.m_sMsgEmptyMask2 = fnEmpty("MASK2", "mask");
            this.m_sMsgEmptyDetection2 = fnEmpty("DETECTION2", "detection");
            this.m_sMsgEmptyTransition2 = fnEmpty("TRANSITION2", "transition");
            this.m_sMsgEmptyVideoAdjust2 = fnEmpty("VIDEO_ADJUST2", "video adjust");
            this.m_sMsgEmptyMotion2 = fnEmpty("MOTION2", "motion");
            this.m_sMsgEmptyCamera2 = fnEmpty("CAMERA2", "camera");
            this.m_sMsgFullProfile2 = fnFull("PROFILE2", "profile");
            this.m_sMsgFullTour2 = fnFull("TOUR2", "tour");
            this.m_sMsgFullAlarm2 = fnFull("ALARM2", "alarm");
            this.m_sMsgFullMask2 = fnFull("MASK2", "mask");
            this.m_sMsgFullDetection2 = fnFull("DETECTION2", "detection");
            this.m_sMsgFullTransition2 = fnFull("TRANSITION2", "transition");
            this.m_sMsgFullVideoAdjust2 = fnFull("VIDEO_ADJUST2", "video adjust");
            this.m_sMsgFullMotion2 = fnFull("MOTION2", "motion");
            this.m_sMsgFullCamera2 = fnFull("CAMERA2", "camera");
            this.m_sLabelDescProfile = fnDesc("PROFILE", "profile");
            this.m_sLabelDescTour = fnDesc("TOUR", "tour");
            this.m_sLabelDescAlarm = fnDesc("ALARM", "alarm");
            this.m_sLabelDescMask = fnDesc("MASK", "mask");
            this.m_sLabelDescDetection = fnDesc("DETECTION", "detection");
            this.m_sLabelDescTransition = fnDesc("TRANSITION", "transition");
            this.m_sLabelDescVideoAdjust = fnDesc("VIDEO_ADJUST", "video adjust");
            this.m_sLabelDescMotion = fnDesc("MOTION", "motion");
            this.m_sLabelDescCamera = fnDesc("CAMERA", "camera");
            this.m_sLabelNewProfile = fnNew("PROFILE", "profile");
            this.m_sLabelNewTour = fnNew("TOUR", "tour");
            this.m_sLabelNewAlarm = fnNew("ALARM", "alarm");
            this.m_sLabelNewMask = fnNew("MASK", "mask");
            this.m_sLabelNewDetection = fnNew("DETECTION", "detection");
            this.m_sLabelNewTransition = fnNew("TRANSITION", "transition");
            this.m_sLabelNewVideoAdjust = fnNew("VIDEO_ADJUST", "video adjust");
            this.m_sLabelNewMotion = fnNew("MOTION", "motion");
            this.m_sLabelNewCamera = fnNew("CAMERA", "camera");
        }

        /// <summary>
        /// The kind's texts and the names of the form's list into the dialog.
        /// </summary>
        private unsafe void FillInterface()
        {
            string[] sDesc = { m_sLabelDescProfile, m_sLabelDescTour, m_sLabelDescAlarm, m_sLabelDescMask, m_sLabelDescDetection, m_sLabelDescTransition, m_sLabelDescVideoAdjust, m_sLabelDescMotion, m_sLabelDescCamera };
            string[] sNew = { m_sLabelNewProfile, m_sLabelNewTour, m_sLabelNewAlarm, m_sLabelNewMask, m_sLabelNewDetection, m_sLabelNewTransition, m_sLabelNewVideoAdjust, m_sLabelNewMotion, m_sLabelNewCamera };
            string[] sName = { m_sLabelNameProfile, m_sLabelNameTour, m_sLabelNameAlarm, m_sLabelNameMask, m_sLabelNameDetection, m_sLabelNameTransition, m_sLabelNameVideoAdjust, m_sLabelNameMotion, m_sLabelNameCamera };
            int nSize;
            void* pBuffer = PatternBuffer(out nSize);
            this.patternDlg1.ClearPatternList();
            if (pBuffer == null)
            {
                return;
            }
            this.patternDlg1.Description = sDesc[this.m_nPatternType];
            this.patternDlg1.NewPatternName = sNew[this.m_nPatternType];
            this.patternDlg1.NameHeader = sName[this.m_nPatternType];
            int nCount = NativeMethods.LinkedListGetCount(this.m_pPatternList);
            for (int i = 0; i < nCount; i++)
            {
                if (NativeMethods.LinkedListGetAt(this.m_pPatternList, i, pBuffer))
                {
                    this.patternDlg1.AddPattern(CStandInObjects.ReadString((sbyte*)pBuffer));
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The names as the user left them into the form's list, which is in the dialog's order.
        /// </summary>
        private unsafe void RefreshFromInterface()
        {
            int nSize;
            void* pBuffer = PatternBuffer(out nSize);
            if (pBuffer == null)
            {
                return;
            }
            for (int i = 0; i < this.patternDlg1.GetPatternCount(); i++)
            {
                if (NativeMethods.LinkedListGetAt(this.m_pPatternList, i, pBuffer))
                {
                    Module1.bde((sbyte*)pBuffer, PATTERN_NAME_SIZE, this.patternDlg1.GetPatternName(i));
                    Module1.azi(this.m_pPatternList, i, pBuffer);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A new empty pattern of the kind, named as the dialog named it, at the end of the list;
        /// past MAX_PATTERN_COUNT the kind's message shows and the dialog drops the new line.
        /// </summary>
        private unsafe void patternDlg1_PatternAdded(object sender, StringEventArgs e)
        {
            int nSize;
            void* pBuffer = PatternBuffer(out nSize);
            if (pBuffer == null)
            {
                return;
            }
            if (this.patternDlg1.GetPatternCount() > MAX_PATTERN_COUNT)
            {
                string[] sFull1 = { m_sMsgFullProfile1, m_sMsgFullTour1, m_sMsgFullAlarm1, m_sMsgFullMask1, m_sMsgFullDetection1, m_sMsgFullTransition1, m_sMsgFullVideoAdjust1, m_sMsgFullMotion1, m_sMsgFullCamera1 };
                string[] sFull2 = { m_sMsgFullProfile2, m_sMsgFullTour2, m_sMsgFullAlarm2, m_sMsgFullMask2, m_sMsgFullDetection2, m_sMsgFullTransition2, m_sMsgFullVideoAdjust2, m_sMsgFullMotion2, m_sMsgFullCamera2 };
                this.patternDlg1.ShowMessageBox(sFull1[this.m_nPatternType], sFull2[this.m_nPatternType], 2L);
                this.RefreshFromInterface();
                this.FillInterface();
                return;
            }
            byte* pBytes = (byte*)pBuffer;
            for (int i = 0; i < nSize; i++)
            {
                pBytes[i] = 0;
            }
            Module1.bde((sbyte*)pBuffer, PATTERN_NAME_SIZE, e.oString);
            NativeMethods.LinkedListAdd(this.m_pPatternList, pBuffer);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Frees the list, the scratch items and the path buffer; safe to run more than once.
        /// </summary>
        private unsafe void Cleanup()
        {
            if (this.m_pPatternList != null)
            {
                CLinkedList.Destruct(this.m_pPatternList);
                NativeMethods.delete(this.m_pPatternList, (ulong)sizeof(CLinkedList));
                this.m_pPatternList = null;
            }
            NativeMethods.delete(this.m_pProfile, (ulong)sizeof(stCfgFileProfile));
            this.m_pProfile = null;
            NativeMethods.delete(this.m_pTourPattern, (ulong)sizeof(stCfgTourPattern));
            this.m_pTourPattern = null;
            NativeMethods.delete(this.m_pAlarm, (ulong)sizeof(stCfgAlarmPattern));
            this.m_pAlarm = null;
            NativeMethods.delete(this.m_pZone, (ulong)sizeof(stCfgZonePattern));
            this.m_pZone = null;
            NativeMethods.delete(this.m_pVideoAdjust, (ulong)sizeof(stCfgFileVideoAdjustPattern));
            this.m_pVideoAdjust = null;
            NativeMethods.delete(this.m_pMotionZone, (ulong)sizeof(stCfgFileMotionZonePattern));
            this.m_pMotionZone = null;
            NativeMethods.delete(this.m_pCameraPattern, (ulong)sizeof(stCfgCameraPattern));
            this.m_pCameraPattern = null;
            NativeMethods.delete(this.m_pInstalledPath, 260UL);
            this.m_pInstalledPath = null;
        }
    }
}
