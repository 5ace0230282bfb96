/*
 * Lets the user edit an ordered list of named setting patterns of one kind, working on the form's
 * own copy of the caller's list. SetOriginalConfig picks the element size and a scratch buffer by
 * pattern type and copies each element in. Deletions and reorders in the PatternDlg are applied to
 * that copy at once, by index. Accept is refused while the list is empty, with a message chosen by
 * pattern type; otherwise the interface values are written back and the accept flag is set. The
 * caller then reads bSelectedAccept and fetches the list with GetModifiedConfig.
 */
namespace ValroZo
{
    using DialogInterface;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using GalraRo;
    using GarneNix;

    public partial class PatternForm : Form
    {
        private PatternDlg patternDlg1;
        private Container components;
        /// <summary>
        /// Native path buffer filled by SetInstalledPath.
        /// </summary>
        protected unsafe sbyte* m_pInstalledPath;
        /// <summary>
        /// Guards the two-pass close in PatternForm_FormClosing.
        /// </summary>
        protected bool m_bClosing;
        /// <summary>
        /// True only after a validated accept; reset on load and on any cancel, lost access or lost
        /// connection.
        /// </summary>
        protected bool m_bSelectedAccept;
        /// <summary>
        /// Pattern kind from 0 to 8. It chooses the element size and scratch buffer in
        /// SetOriginalConfig and the empty-list message in bValidate; other values copy nothing and
        /// pass validation.
        /// </summary>
        protected int m_nPatternType;
        /// <summary>
        /// Each pattern kind has a pair of message strings, passed as the two text arguments of
        /// ShowMessageBox.
        /// </summary>
        protected string m_sMsgEmptyProfile1;
        protected string m_sMsgEmptyProfile2;
        protected string m_sMsgEmptyTour1;
        protected string m_sMsgEmptyTour2;
        protected string m_sMsgEmptyAlarm1;
        protected string m_sMsgEmptyAlarm2;
        protected string m_sMsgEmptyMask1;
        protected string m_sMsgEmptyMask2;
        protected string m_sMsgEmptyDetection1;
        protected string m_sMsgEmptyDetection2;
        protected string m_sMsgEmptyTransition1;
        protected string m_sMsgEmptyTransition2;
        protected string m_sMsgEmptyVideoAdjust1;
        protected string m_sMsgEmptyVideoAdjust2;
        protected string m_sMsgEmptyMotion1;
        protected string m_sMsgEmptyMotion2;
        protected string m_sMsgEmptyCamera1;
        protected string m_sMsgEmptyCamera2;
        protected string m_sMsgFullProfile1;
        protected string m_sMsgFullProfile2;
        protected string m_sMsgFullTour1;
        protected string m_sMsgFullTour2;
        protected string m_sMsgFullAlarm1;
        protected string m_sMsgFullAlarm2;
        protected string m_sMsgFullMask1;
        protected string m_sMsgFullMask2;
        protected string m_sMsgFullDetection1;
        protected string m_sMsgFullDetection2;
        protected string m_sMsgFullTransition1;
        protected string m_sMsgFullTransition2;
        protected string m_sMsgFullVideoAdjust1;
        protected string m_sMsgFullVideoAdjust2;
        protected string m_sMsgFullMotion1;
        protected string m_sMsgFullMotion2;
        protected string m_sMsgFullCamera1;
        protected string m_sMsgFullCamera2;
        /// <summary>
        /// Description, new-item and name label texts for each pattern kind.
        /// </summary>
        protected string m_sLabelDescProfile;
        protected string m_sLabelNewProfile;
        protected string m_sLabelNameProfile;
        protected string m_sLabelDescTour;
        protected string m_sLabelNewTour;
        protected string m_sLabelNameTour;
        protected string m_sLabelDescCamera;
        protected string m_sLabelNewCamera;
        protected string m_sLabelNameCamera;
        protected string m_sLabelDescAlarm;
        protected string m_sLabelNewAlarm;
        protected string m_sLabelNameAlarm;
        protected string m_sLabelDescMask;
        protected string m_sLabelNewMask;
        protected string m_sLabelNameMask;
        protected string m_sLabelDescDetection;
        protected string m_sLabelNewDetection;
        protected string m_sLabelNameDetection;
        protected string m_sLabelDescTransition;
        protected string m_sLabelNewTransition;
        protected string m_sLabelNameTransition;
        protected string m_sLabelDescVideoAdjust;
        protected string m_sLabelNewVideoAdjust;
        protected string m_sLabelNameVideoAdjust;
        protected string m_sLabelDescMotion;
        protected string m_sLabelNewMotion;
        protected string m_sLabelNameMotion;
        protected string m_sMsgNotEnoughPatterns1;
        protected string m_sMsgNotEnoughPatterns2;
        /// <summary>
        /// The form's own list of pattern elements. SetOriginalConfig clears and refills it, delete
        /// and reorder events edit it, and GetModifiedConfig hands it to the caller.
        /// </summary>
        protected unsafe CLinkedList* m_pPatternList;
        protected int m_nHighestPatternInUse;
        /// <summary>
        /// Scratch buffers of one element each; SetOriginalConfig reads each caller element into
        /// the buffer matching m_nPatternType before adding it to m_pPatternList.
        /// </summary>
        protected unsafe stCfgFileProfile* m_pProfile;
        protected unsafe stCfgAlarmPattern* m_pAlarm;
        protected unsafe stCfgTourPattern* m_pTourPattern;
        protected unsafe stCfgZonePattern* m_pZone;
        protected unsafe stCfgFileVideoAdjustPattern* m_pVideoAdjust;
        protected unsafe stCfgFileMotionZonePattern* m_pMotionZone;
        protected unsafe stCfgCameraPattern* m_pCameraPattern;

        /// <summary>
        /// Copies a zero-terminated path into m_pInstalledPath with a 260-byte limit, as the C
        /// runtime's strcpy_s does.
        /// </summary>
        public unsafe void SetInstalledPath(sbyte* pPath)
        {
            NativeMethods.strcpy_s(this.m_pInstalledPath, 260ul, pPath);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The list is cleared first so it is empty when its element size changes. Example: type 2
        /// sets a 74424-byte element and reads each caller item through m_pAlarm, while types 3, 4
        /// and 5 share the 288-byte zone buffer. Items whose read fails are skipped, so the copy
        /// can be shorter than the source. An unknown type leaves the list cleared and returns.
        /// </summary>
        public unsafe void SetOriginalConfig(CLinkedList* pPatternList, int nPatternType, int nHighestPatternInUse)
        {
            this.m_nPatternType = nPatternType;
            this.m_nHighestPatternInUse = nHighestPatternInUse;
            NativeMethods.LinkedListRemoveAll(this.m_pPatternList);
            int nElementSize;
            void* pBuffer;
            switch (this.m_nPatternType)
            {
                case 0:
                    nElementSize = 364;
                    pBuffer = this.m_pProfile;
                    break;

                case 1:
                    nElementSize = 8468;
                    pBuffer = this.m_pTourPattern;
                    break;

                case 2:
                    nElementSize = 74424;
                    pBuffer = this.m_pAlarm;
                    break;

                case 3:
                case 4:
                case 5:
                    nElementSize = 288;
                    pBuffer = this.m_pZone;
                    break;

                case 6:
                    nElementSize = 260;
                    pBuffer = this.m_pVideoAdjust;
                    break;

                case 7:
                    nElementSize = 386;
                    pBuffer = this.m_pMotionZone;
                    break;

                case 8:
                    nElementSize = 260;
                    pBuffer = this.m_pCameraPattern;
                    break;

                default:
                    GC.KeepAlive(this);
                    return;
            }
            NativeMethods.LinkedListSetElementSize(this.m_pPatternList, nElementSize);
            // The count comes from the caller's list, which is only read here.
            int count = NativeMethods.LinkedListGetCount(pPatternList);
            for (int index = 0; index < count; index++)
            {
                if (NativeMethods.LinkedListGetAt(pPatternList, index, pBuffer))
                {
                    NativeMethods.LinkedListAdd(this.m_pPatternList, pBuffer);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hands out the form's own list pointer, so the caller sees the same list the form edited.
        /// Deletions and reorders are applied even when the user cancels, so bSelectedAccept tells
        /// whether to use it.
        /// </summary>
        public unsafe void GetModifiedConfig(CLinkedList** pPatternList)
        {
            *pPatternList = this.m_pPatternList;
        }

        /// <summary>
        /// Reports whether the dialog ended with a validated accept.
        /// </summary>
        public bool bSelectedAccept()
        {
            return this.m_bSelectedAccept;
        }

        private void DisposeManaged()
        {
            this.Cleanup();
            Container components = this.components;
            if (components != null)
            {
                ((IDisposable) components).Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DisposeUnmanaged()
        {
            this.Cleanup();
        }

        private void InitializeComponent()
        {
            this.patternDlg1 = new PatternDlg();
            base.SuspendLayout();
            this.patternDlg1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.patternDlg1.Location = new Point(12, 12);
            this.patternDlg1.Name = "patternDlg1";
            this.patternDlg1.Size = new Size(0x1a8, 0x14e);
            this.patternDlg1.TabIndex = 0;
            this.patternDlg1.ButtonAccept += new EventHandler(this.patternDlg1_ButtonAccept);
            this.patternDlg1.PatternAdded += new StringEventHandler(this.patternDlg1_PatternAdded);
            this.patternDlg1.ButtonCancel += new EventHandler(this.patternDlg1_ButtonCancel);
            this.patternDlg1.SwitchOrder += new SimpleEventHandler(this.patternDlg1_SwitchOrder);
            this.patternDlg1.PatternDeleted += new SimpleEventHandler(this.patternDlg1_PatternDeleted);
            SizeF ef = new SizeF(96f, 96f);
            base.AutoScaleDimensions = ef;
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.BackColor = GalraRoDefines.SkinColor.Bkg;
            Size size = new Size(0x1b9, 0x15c);
            base.ClientSize = size;
            base.Controls.Add(this.patternDlg1);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "PatternForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PatternForm";
            base.Load += new EventHandler(this.PatternForm_Load);
            base.FormClosing += new FormClosingEventHandler(this.PatternForm_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Marks the dialog as not accepted before closing; the cancel button, lost access and a
        /// lost connection all use it.
        /// </summary>
        protected void ButtonCancelInternal()
        {
            this.m_bSelectedAccept = false;
            base.Close();
        }

        /// <summary>
        /// Cancels the dialog and returns 0 as the message result; WParam and LParam are not read.
        /// </summary>
        protected long OnAccessLost(ulong WParam, long LParam)
        {
            this.ButtonCancelInternal();
            return IntPtr.Zero.ToInt64();
        }

        protected long OnConnectionLost(ulong WParam, long LParam)
        {
            this.ButtonCancelInternal();
            return IntPtr.Zero.ToInt64();
        }

        /// <summary>
        /// Checks only the empty-list rule. For each known type, a count of zero or less shows that
        /// type's message pair and fails; unknown types always pass.
        /// </summary>
        protected bool bValidate()
        {
            int patternCount = this.patternDlg1.GetPatternCount();
            switch (this.m_nPatternType)
            {
                case 0:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyProfile1, this.m_sMsgEmptyProfile2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 1:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyTour1, this.m_sMsgEmptyTour2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 2:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyAlarm1, this.m_sMsgEmptyAlarm2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 3:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyMask1, this.m_sMsgEmptyMask2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 4:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyDetection1, this.m_sMsgEmptyDetection2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 5:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyTransition1, this.m_sMsgEmptyTransition2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 6:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyVideoAdjust1, this.m_sMsgEmptyVideoAdjust2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 7:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyMotion1, this.m_sMsgEmptyMotion2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;

                case 8:
                    if (patternCount <= 0)
                    {
                        this.patternDlg1.ShowMessageBox(this.m_sMsgEmptyCamera1, this.m_sMsgEmptyCamera2, 2L);
                        GC.KeepAlive(this);
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// The accept flag is reset before the interface is filled, so each load starts as not
        /// accepted.
        /// </summary>
        private void PatternForm_Load(object sender, EventArgs e)
        {
            this.LoadOemSkin();
            this.m_bSelectedAccept = false;
            this.FillInterface();
        }

        /// <summary>
        /// Validation runs first, so an empty list leaves the dialog open; interface values are
        /// written back before the flag is set and the form is closed.
        /// </summary>
        private void patternDlg1_ButtonAccept(object sender, EventArgs e)
        {
            if (this.bValidate())
            {
                this.RefreshFromInterface();
                this.m_bSelectedAccept = true;
                base.Close();
            }
        }

        private void patternDlg1_ButtonCancel(object sender, EventArgs e)
        {
            this.ButtonCancelInternal();
        }

        /// <summary>
        /// Removes the element at the dialog's index, so m_pPatternList must stay in the same order
        /// as the dialog's rows.
        /// </summary>
        private unsafe void patternDlg1_PatternDeleted(object sender, SimpleEventArgs e)
        {
            NativeMethods.LinkedListRemoveAt(this.m_pPatternList, (int) e.nParam1);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Swaps the two indexes given in the event, keeping the list in step with the reordered
        /// rows.
        /// </summary>
        private unsafe void patternDlg1_SwitchOrder(object sender, SimpleEventArgs e)
        {
            NativeMethods.LinkedListSwap(this.m_pPatternList, (int) e.nParam1, (int) e.nParam2);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The first close request is cancelled and posted again with BeginInvoke; the second
        /// passes through because m_bClosing is then true. No shutdown work is done here.
        /// </summary>
        private void PatternForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.m_bClosing)
            {
                this.m_bClosing = true;
                e.Cancel = true;
                base.BeginInvoke(new MethodInvoker(this.Close));
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            // As in AlarmForm, the return in the true branch still runs base.Dispose(true) and
            // skips the unmanaged path.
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
                this.DisposeUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
