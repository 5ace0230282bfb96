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
        /// The dialog's captions (Pattern.ini of the English caption folder). The messages and
        /// labels of each pattern kind come from the native string table, which is not here: they
        /// stay unset, and the dialog keeps its own texts.
        /// </summary>
        private unsafe void LoadOemSkin()
        {
            this.patternDlg1.LoadOemSkin(CStandInObjects.ReadString(this.m_pInstalledPath), "English");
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
            this.patternDlg1.Description = sDesc[this.m_nPatternType] ?? this.patternDlg1.Description;
            this.patternDlg1.NewPatternName = sNew[this.m_nPatternType] ?? this.patternDlg1.NewPatternName;
            this.patternDlg1.NameHeader = sName[this.m_nPatternType] ?? this.patternDlg1.NameHeader;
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
                    Module1.SetLinkedListItem(this.m_pPatternList, i, pBuffer);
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
