/*
 * Common part of the six zone editor panels that ZonePanel hosts. It stacks its sections from the
 * top (each docked Top, so a hidden section takes no room): the Positionning/Edit pair, the zone
 * list (Add, Delete, Up, Down, names editable by double-click), the draw tools (Draw, Erase, Close
 * zone as a trio whose pushed one is DrawButton 1, 2 or 0, and Clear), then the sections a derived
 * panel inserts with InsertSection, the pattern list and the PTZ section (bullseye/PTZ pair, pad,
 * presets). A derived panel hides the sections it lacks. Calls from the host change the controls
 * silently; only user actions raise events. Each zone of the list keeps a CZoneParams record
 * (priorities and preset call), which only the detection and transition panels show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BriveVan;
using GalraRo;
using GarneNix;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Keeps two parallel collections, the lines of ListZones and m_oZoneParams, and every method
    /// that adds, removes, swaps or clears zones changes both at the same index so that a line's
    /// position finds its record. Each private control handler first updates the panel's own state
    /// (editing mode, pushed draw tool, the lists), calls ShowSelectedZone where the selection may
    /// have moved, and only then calls the matching On method, so a host handler already sees the
    /// result. The public methods the host calls change the same state but call no On method. A
    /// derived panel plugs in through InsertSection and through an override of ShowSelectedZone,
    /// which is called after selecting, clearing, deleting, swapping and the Add button, though not
    /// after the public AddZone.
    /// </summary>
    public class ZonePanelBase : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// DrawButton values: the pushed button of the draw tools trio.
        /// </summary>
        protected const int DRAW_BUTTON_CLOSE  = 0;
        protected const int DRAW_BUTTON_DRAW   = 1;
        protected const int DRAW_BUTTON_ERASE  = 2;

        /// <summary>
        /// Default preset call duration of a zone, the value ZonePanel falls back to.
        /// </summary>
        protected const int DEFAULT_DURING     = 3;

        /// <summary>
        /// What a zone of the list carries besides its name (the name is the list line itself).
        /// </summary>
        protected class CZoneParams
        {
            /// <summary>
            /// Each new record starts from the ZonePriorities defaults; AddZone is the only place
            /// in this class that creates records, and it sets none of these fields.
            /// </summary>
            public int  m_nPriorityZone     = ZonePriorities.DefaultZone;
            public int  m_nPriorityPerson   = ZonePriorities.DefaultPerson;
            public int  m_nPriorityVehicule = ZonePriorities.DefaultVehicule;
            public int  m_nPriorityOther    = ZonePriorities.DefaultOther;
            /// <summary>
            /// The preset call is off and m_nPresetNo is 0 until a derived panel sets them;
            /// m_nDuring starts at DEFAULT_DURING, which is 3.
            /// </summary>
            public bool m_bCallPreset       = false;
            public int  m_nPresetNo         = 0;
            public int  m_nDuring           = DEFAULT_DURING;
        }

        #region Events

        /// <summary>
        /// Each On method checks for null first because an event with no subscriber holds a null
        /// delegate, and invoking it would throw NullReferenceException. Derived panels can
        /// override these methods to act before or instead of raising.
        /// </summary>
        public event System.EventHandler ButtonDraw;
        protected virtual void OnButtonDraw(EventArgs e)
        {
            if (ButtonDraw != null)
                ButtonDraw(this, e);
        }

        public event System.EventHandler ButtonErase;
        protected virtual void OnButtonErase(EventArgs e)
        {
            if (ButtonErase != null)
                ButtonErase(this, e);
        }

        public event System.EventHandler ButtonCloseZone;
        protected virtual void OnButtonCloseZone(EventArgs e)
        {
            if (ButtonCloseZone != null)
                ButtonCloseZone(this, e);
        }

        public event System.EventHandler ButtonClear;
        protected virtual void OnButtonClear(EventArgs e)
        {
            if (ButtonClear != null)
                ButtonClear(this, e);
        }

        public event System.EventHandler ButtonPositionning;
        protected virtual void OnButtonPositionning(EventArgs e)
        {
            if (ButtonPositionning != null)
                ButtonPositionning(this, e);
        }

        public event System.EventHandler ButtonEdit;
        protected virtual void OnButtonEdit(EventArgs e)
        {
            if (ButtonEdit != null)
                ButtonEdit(this, e);
        }

        public event System.EventHandler ButtonPattern;
        protected virtual void OnButtonPattern(EventArgs e)
        {
            if (ButtonPattern != null)
                ButtonPattern(this, e);
        }

        /// <summary>
        /// Raised when the user adds a zone: oString is its name, nParam1 its subtype (always 0
        /// here) and nParam2 its index. The panel is then in editing mode with Draw pushed.
        /// </summary>
        public event StringEventHandler ZoneAdded;
        protected virtual void OnZoneAdded(StringEventArgs e)
        {
            if (ZoneAdded != null)
                ZoneAdded(this, e);
        }

        /// <summary>
        /// nParam1 is the index the deleted zone had.
        /// </summary>
        public event SimpleEventHandler ZoneDeleted;
        protected virtual void OnZoneDeleted(SimpleEventArgs e)
        {
            if (ZoneDeleted != null)
                ZoneDeleted(this, e);
        }

        /// <summary>
        /// nParam1 is the zone moved, nParam2 the direction: -1 up (it swaps with the zone above),
        /// +1 down. The list is already in the new order.
        /// </summary>
        public event SimpleEventHandler ZoneSwitchOrder;
        protected virtual void OnZoneSwitchOrder(SimpleEventArgs e)
        {
            if (ZoneSwitchOrder != null)
                ZoneSwitchOrder(this, e);
        }

        /// <summary>
        /// nParam1 is the zone the user clicked.
        /// </summary>
        public event SimpleEventHandler ZoneSelected;
        protected virtual void OnZoneSelected(SimpleEventArgs e)
        {
            if (ZoneSelected != null)
                ZoneSelected(this, e);
        }

        /// <summary>
        /// nParam1 is the pattern the user picked.
        /// </summary>
        public event SimpleEventHandler PatternChanged;
        protected virtual void OnPatternChanged(SimpleEventArgs e)
        {
            if (PatternChanged != null)
                PatternChanged(this, e);
        }

        /// <summary>
        /// The four PTZ events are the pad's own, passed on unchanged.
        /// </summary>
        public event SimpleEventHandler PtzStart;
        protected virtual void OnPtzStart(SimpleEventArgs e)
        {
            if (PtzStart != null)
                PtzStart(this, e);
        }

        public event System.EventHandler PtzStop;
        protected virtual void OnPtzStop(EventArgs e)
        {
            if (PtzStop != null)
                PtzStop(this, e);
        }

        public event SimpleEventHandler PtzAbsolutePositionning;
        protected virtual void OnPtzAbsolutePositionning(SimpleEventArgs e)
        {
            if (PtzAbsolutePositionning != null)
                PtzAbsolutePositionning(this, e);
        }

        public event SimpleEventHandler ZoomSliderChanged;
        protected virtual void OnZoomSliderChanged(SimpleEventArgs e)
        {
            if (ZoomSliderChanged != null)
                ZoomSliderChanged(this, e);
        }

        /// <summary>
        /// nParam1 is the selected preset, -1 when none is.
        /// </summary>
        public event SimpleEventHandler ButtonCallPreset;
        protected virtual void OnButtonCallPreset(SimpleEventArgs e)
        {
            if (ButtonCallPreset != null)
                ButtonCallPreset(this, e);
        }

        #endregion

        #region Member variables

        /// <summary>
        /// In this class, only LoadOemSkin uses it.
        /// </summary>
        protected CIniFileTools m_oIniFile = new CIniFileTools();
        /// <summary>
        /// Name given to a zone the user adds, followed by its number.
        /// </summary>
        protected string m_sOemNewZone = "Zone";
        /// <summary>
        /// Set while the host's calls change controls whose setters raise events, so that those
        /// changes are not taken for user actions.
        /// </summary>
        protected bool m_bFilling = false;
        /// <summary>
        /// Mirrors which of BtnEdit and BtnPositionning is pushed. Only SetEditingMode writes it,
        /// and the constructor calls that method with false, so the field, both buttons and
        /// panelDraw start in agreement.
        /// </summary>
        bool m_bEditingMode = false;
        /// <summary>
        /// Starts at Close, matching BtnCloseZone being pushed in the designer code. It holds the
        /// value last given to DrawButton, not the button state, so after DrawButton = 5 it reads
        /// back 5 while Close is pushed.
        /// </summary>
        int m_nDrawButton = DRAW_BUTTON_CLOSE;
        /// <summary>
        /// One record per line of ListZones, in the same order.
        /// </summary>
        protected List<CZoneParams> m_oZoneParams = new List<CZoneParams>();

        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panelMode;
        protected System.Windows.Forms.Panel panelZones;
        protected System.Windows.Forms.Panel panelDraw;
        protected System.Windows.Forms.Panel panelPattern;
        protected System.Windows.Forms.Panel panelPtz;
        private GalraRo.VstButtonV04 BtnPositionning;
        private GalraRo.VstButtonV04 BtnEdit;
        protected GalraRo.ConfigurableList ListZones;
        private GalraRo.VstButtonV04 BtnDraw;
        private GalraRo.VstButtonV04 BtnErase;
        private GalraRo.VstButtonV04 BtnCloseZone;
        private GalraRo.VstButtonV04 BtnClear;
        private GalraRo.VstLabelV02 lbPattern;
        private GalraRo.VstComboBoxV03 ComboPattern;
        private GalraRo.VstButtonV04 BtnPattern;
        private GalraRo.VstButtonV04 BtnBullseye;
        private GalraRo.VstButtonV04 BtnPtz;
        private GalraRo.PtzControl ptzControl1;
        private GalraRo.VstLabelV02 lbPreset;
        private GalraRo.VstComboBoxV03 ComboPreset;
        private GalraRo.VstButtonV04 BtnCallPreset;

        #endregion

        public ZonePanelBase()
        {
            InitializeComponent();
            // The designer code already pushes Positionning; this call also disables panelDraw,
            // which the designer code leaves enabled.
            SetEditingMode(false);
        }

        /// <summary>
        /// Places a derived panel's section (docked Top) under the sections above the pattern
        /// list; sections inserted one after the other stack in that order.
        /// </summary>
        protected void InsertSection(Control oSection)
        {
            // Add appends the section at the highest child index, which would dock it first, above
            // panelMode. Moving it to one past panelPattern places it between panelPattern and
            // panelDraw in docking order. Worked through: the children are panelPtz 0,
            // panelPattern 1, panelDraw 2, panelZones 3 and panelMode 4, and a first section goes
            // to 2, below the draw tools. A second section also goes to 2, pushing the first to 3,
            // so the first stays above it.
            this.Controls.Add(oSection);
            this.Controls.SetChildIndex(oSection, this.Controls.GetChildIndex(panelPattern) + 1);
        }

        #region Skin

        /// <summary>
        /// Captions from oPath\Captions\sLang\Zone.ini, by the controls' Tags.
        /// </summary>
        public void LoadOemSkin(String oPath, String sLang)
        {
            // Nothing is loaded when SetNewPathAndFileName returns false, so the current captions
            // stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\" + sLang + "\\", "Zone.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // The list header and the new-zone prefix have no Tag for LoadOemStringsFromTag to
                // use, so they are read by key from the LABELS section.
                ListZones.Header = m_oIniFile.Read("LABELS", "LB_ZONE_NAME", ListZones.Header);
                // The prefix only affects zones added afterwards; zones already in the list keep
                // their names.
                m_sOemNewZone = m_oIniFile.Read("LABELS", "LB_NEW_ZONE", m_sOemNewZone);
            }
        }

        #endregion

        #region Editing mode and draw tools

        /// <summary>
        /// True when Edit is pushed (zones are drawn), false when Positionning is (the camera is
        /// moved). The draw tools are usable only while editing.
        /// </summary>
        public bool GetEditingMode()
        {
            return m_bEditingMode;
        }

        public void SetEditingMode(bool bEditing)
        {
            // DrawButton is left as it was, so the same tool is pushed again when editing resumes.
            // Disabling panelDraw greys all four draw buttons, Clear included, while Positionning
            // is pushed.
            m_bEditingMode = bEditing;
            BtnEdit.Pushed = bEditing;
            BtnPositionning.Pushed = !bEditing;
            panelDraw.Enabled = bEditing;
        }

        /// <summary>
        /// The pushed draw tool: DRAW_BUTTON_DRAW (1), DRAW_BUTTON_ERASE (2), or DRAW_BUTTON_CLOSE
        /// (0) for Close zone, which any other value also pushes.
        /// </summary>
        [DefaultValue(DRAW_BUTTON_CLOSE)]
        public int DrawButton
        {
            get { return m_nDrawButton; }
            set
            {
                // The three Pushed flags are set together so that exactly one button of the trio
                // is pushed, whatever value comes in; for example, 2 pushes only Erase and 7
                // pushes only Close.
                m_nDrawButton = value;
                BtnDraw.Pushed = (value == DRAW_BUTTON_DRAW);
                BtnErase.Pushed = (value == DRAW_BUTTON_ERASE);
                BtnCloseZone.Pushed = (value != DRAW_BUTTON_DRAW) && (value != DRAW_BUTTON_ERASE);
            }
        }

        /// <summary>
        /// The mode and tool handlers set the state before raising their event, so a host that
        /// reads GetEditingMode or DrawButton in its handler gets the new value.
        /// </summary>
        private void BtnPositionning_ButtonClick(object sender, ButtonEventArgs e)
        {
            SetEditingMode(false);
            OnButtonPositionning(new EventArgs());
        }

        private void BtnEdit_ButtonClick(object sender, ButtonEventArgs e)
        {
            SetEditingMode(true);
            OnButtonEdit(new EventArgs());
        }

        private void BtnDraw_ButtonClick(object sender, ButtonEventArgs e)
        {
            DrawButton = DRAW_BUTTON_DRAW;
            OnButtonDraw(new EventArgs());
        }

        private void BtnErase_ButtonClick(object sender, ButtonEventArgs e)
        {
            DrawButton = DRAW_BUTTON_ERASE;
            OnButtonErase(new EventArgs());
        }

        private void BtnCloseZone_ButtonClick(object sender, ButtonEventArgs e)
        {
            DrawButton = DRAW_BUTTON_CLOSE;
            OnButtonCloseZone(new EventArgs());
        }

        /// <summary>
        /// Only asks: the host clears its zones and then calls ClearZoneList.
        /// </summary>
        private void BtnClear_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonClear(new EventArgs());
        }

        #endregion

        #region Zone list

        /// <summary>
        /// Selects the zone (-1 for none) without raising ZoneSelected.
        /// </summary>
        public void SelectZone(int nIndex)
        {
            // ShowSelectedZone follows so that a derived panel's fields show the newly selected
            // zone.
            ListZones.SelectLine(nIndex);
            ShowSelectedZone();
        }

        /// <summary>
        /// The zone's name as the user may have edited it; false, with sName untouched, for an
        /// index outside the list.
        /// </summary>
        public bool GetZoneName(int nIndex, ref String sName)
        {
            // For example, with 3 lines, indices 0 to 2 succeed, while 3 and -1 return false.
            if ((nIndex < 0) || (nIndex >= ListZones.GetLineCount()))
                return false;

            sName = ListZones.GetLine(nIndex);
            return true;
        }

        public void ClearZoneList()
        {
            // Both collections are cleared together to keep one record per line; ShowSelectedZone
            // then lets a derived panel refresh with no zone left.
            ListZones.Clear();
            m_oZoneParams.Clear();
            ShowSelectedZone();
        }

        /// <summary>
        /// Adds a zone named after its number, as the Add button does, but raises nothing.
        /// </summary>
        public bool AddZone()
        {
            // The number counts the current lines, so with two zones this adds "Zone 3" (with the
            // default prefix), and after one of three zones is deleted the next one is again named
            // "Zone 3". Unlike the Add button, it neither selects the new zone nor changes the
            // editing mode.
            return AddZone(m_sOemNewZone + " " + (ListZones.GetLineCount() + 1).ToString());
        }

        /// <summary>
        /// Appends a zone with the default priorities and raises nothing. A zone needs a name:
        /// null or "" is refused (false) and nothing is added.
        /// </summary>
        public bool AddZone(String sName)
        {
            if (String.IsNullOrEmpty(sName))
                return false;

            // The line and its record are appended together, so index i of the list and of
            // m_oZoneParams name the same zone.
            ListZones.AddLine(sName);
            m_oZoneParams.Add(new CZoneParams());
            return true;
        }

        /// <summary>
        /// The record of zone nZone, or null outside the list.
        /// </summary>
        protected CZoneParams GetZoneParams(int nZone)
        {
            // The check uses m_oZoneParams rather than ListZones; the two counts stay equal as
            // long as lines are only added, removed, swapped and cleared through this class.
            if ((nZone < 0) || (nZone >= m_oZoneParams.Count))
                return null;

            return m_oZoneParams[nZone];
        }

        /// <summary>
        /// Called whenever the selected zone or its record may have changed; a derived panel
        /// showing zone values refreshes them here.
        /// </summary>
        protected virtual void ShowSelectedZone()
        {
        }

        private void ListZones_ButtonAdd(object sender, SimpleEventArgs e)
        {
            // Built the same way as in AddZone() and kept in sName because the event reports the
            // name.
            string sName = m_sOemNewZone + " " + (ListZones.GetLineCount() + 1).ToString();
            AddZone(sName);

            // AddZone appended the zone, so the new zone is the last line; for example, with 2
            // zones before, nIndex is 2.
            int nIndex = ListZones.GetLineCount() - 1;
            ListZones.SelectLine(nIndex);
            ShowSelectedZone();

            // The new zone is drawn at once.
            SetEditingMode(true);
            DrawButton = DRAW_BUTTON_DRAW;

            // Raised last, after the selection, the editing mode and Draw are set.
            OnZoneAdded(new StringEventArgs(0, nIndex, sName));
        }

        private void ListZones_ButtonDelete(object sender, SimpleEventArgs e)
        {
            // The index is the one the list's Delete event reports; an index outside the list,
            // such as 3 in a 3-line list, is ignored, and nothing is raised.
            int nIndex = (int)e.nParam1;
            if ((nIndex < 0) || (nIndex >= ListZones.GetLineCount()))
                return;

            // The same index is removed from both collections to keep them parallel.
            ListZones.DeleteLine(nIndex);
            m_oZoneParams.RemoveAt(nIndex);
            ShowSelectedZone();

            // Delete always returns the draw tools to Close, whatever was pushed, but leaves the
            // editing mode unchanged.
            DrawButton = DRAW_BUTTON_CLOSE;

            OnZoneDeleted(new SimpleEventArgs(nIndex, 0));
        }

        private void ListZones_ButtonUp(object sender, SimpleEventArgs e)
        {
            // Up and Down share SwitchZones; the list's event gives nParam1 as the moved line and
            // nParam2 as its neighbour.
            SwitchZones((int)e.nParam1, (int)e.nParam2);
        }

        private void ListZones_ButtonDown(object sender, SimpleEventArgs e)
        {
            SwitchZones((int)e.nParam1, (int)e.nParam2);
        }

        /// <summary>
        /// Swaps the zone nIndex with its neighbour nOther and reports the move.
        /// </summary>
        private void SwitchZones(int nIndex, int nOther)
        {
            // Both indices come straight from the list's Up or Down event, and m_oZoneParams is
            // indexed with them as given, so they must be valid lines.
            ListZones.SwapLines(nIndex, nOther);

            // The records are swapped through a temporary so that each record stays with its line.
            CZoneParams oParams = m_oZoneParams[nIndex];
            m_oZoneParams[nIndex] = m_oZoneParams[nOther];
            m_oZoneParams[nOther] = oParams;
            ShowSelectedZone();

            // The direction comes from the pair: moving zone 2 up, with neighbour 1, reports (2,
            // -1), and moving it down, with neighbour 3, reports (2, +1).
            OnZoneSwitchOrder(new SimpleEventArgs(nIndex, (nOther < nIndex) ? -1 : 1));
        }

        private void ListZones_LineSelected(object sender, SimpleEventArgs e)
        {
            // The derived panel refreshes before the host hears of the selection, so both work on
            // the same zone.
            ShowSelectedZone();
            OnZoneSelected(new SimpleEventArgs(e.nParam1, 0));
        }

        #endregion

        #region Patterns

        public void ClearPatternList()
        {
            ComboPattern.Clear();
        }

        public void AddPattern(String sName)
        {
            ComboPattern.AddString(sName);
        }

        /// <summary>
        /// Selects the pattern without raising PatternChanged.
        /// </summary>
        public void SetPattern(int nIndex)
        {
            ComboPattern.SelectedIndex = nIndex;
        }

        public int GetPattern()
        {
            return ComboPattern.SelectedIndex;
        }

        private void ComboPattern_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Only this handler raises PatternChanged, and it passes the combo's own index on as
            // nParam1.
            OnPatternChanged(new SimpleEventArgs(e.nParam1, 0));
        }

        private void BtnPattern_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The event carries no index; the host reads GetPattern for the current one.
            OnButtonPattern(new EventArgs());
        }

        #endregion

        #region PTZ

        /// <summary>
        /// bPtzCam enables the whole PTZ section (pad, bullseye and presets); the pad gets the
        /// relative and absolute flags.
        /// </summary>
        public void EnablePtzControls(Boolean bPtzCam, Boolean bEnableRelative, Boolean bEnableAbsolute)
        {
            // The pad gets its flags even when bPtzCam is false, so they are in place once the
            // section is enabled again; disabling panelPtz disables every control inside it.
            ptzControl1.EnablePtzControls(bEnableRelative, bEnableAbsolute);
            panelPtz.Enabled = bPtzCam;
        }

        /// <summary>
        /// True when the pad is in bullseye mode (Bullseye pushed), false in PTZ mode.
        /// </summary>
        public bool GetBullseyeMode()
        {
            return ptzControl1.BullseyeMode;
        }

        public void SetBullseyeMode(bool bBullseye)
        {
            // Both buttons and the pad's mode are set in one place so that they cannot disagree.
            BtnBullseye.Pushed = bBullseye;
            BtnPtz.Pushed = !bBullseye;
            ptzControl1.BullseyeMode = bBullseye;
        }

        /// <summary>
        /// Moves the pad's zoom slider; raises nothing.
        /// </summary>
        public void SetZoomLevel(int nPos)
        {
            ptzControl1.ZoomLevel = nPos;
        }

        public void SetAbsolutePanTilt(Int32 nPan, Int32 nTilt)
        {
            ptzControl1.SetAbsolutePanTilt(nPan, nTilt);
        }

        private void BtnBullseye_ButtonClick(object sender, ButtonEventArgs e)
        {
            // Switching mode raises no event; the host reads GetBullseyeMode instead.
            SetBullseyeMode(true);
        }

        private void BtnPtz_ButtonClick(object sender, ButtonEventArgs e)
        {
            SetBullseyeMode(false);
        }

        private void ptzControl1_PtzStart(object sender, SimpleEventArgs e)
        {
            // The pad's event arguments object is passed on as received.
            OnPtzStart(e);
        }

        private void ptzControl1_PtzStop(object sender, EventArgs e)
        {
            OnPtzStop(e);
        }

        private void ptzControl1_PtzAbsolutePositionning(object sender, SimpleEventArgs e)
        {
            OnPtzAbsolutePositionning(e);
        }

        private void ptzControl1_ZoomSliderChanged(object sender, SimpleEventArgs e)
        {
            OnZoomSliderChanged(e);
        }

        #endregion

        #region Presets

        public void ClearPresetList()
        {
            ComboPreset.Clear();
        }

        public void AddPreset(String sName)
        {
            ComboPreset.AddString(sName);
        }

        /// <summary>
        /// Index of the selected camera preset, -1 for none.
        /// </summary>
        [DefaultValue(-1)]
        public int SelectedPreset
        {
            // Reads and writes the combo directly; no handler is attached to ComboPreset, so
            // setting the value raises nothing.
            get { return ComboPreset.SelectedIndex; }
            set { ComboPreset.SelectedIndex = value; }
        }

        private void BtnCallPreset_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The index is read at click time, and -1 is sent when no preset is selected, so the
            // host must check for it.
            OnButtonCallPreset(new SimpleEventArgs(ComboPreset.SelectedIndex, 0));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; after it is disposed, the base control
            // disposes its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the sections and wires each control to its handler. The initial Pushed flags
        /// (Positionning, Close zone, Bullseye) and the pad's BullseyeMode match the field defaults
        /// and the constructor's SetEditingMode(false). Clear, Pattern and Call are not given
        /// PushMode, and ComboPreset gets no change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMode = new System.Windows.Forms.Panel();
            this.BtnPositionning = new GalraRo.VstButtonV04();
            this.BtnEdit = new GalraRo.VstButtonV04();
            this.panelZones = new System.Windows.Forms.Panel();
            this.ListZones = new GalraRo.ConfigurableList();
            this.panelDraw = new System.Windows.Forms.Panel();
            this.BtnDraw = new GalraRo.VstButtonV04();
            this.BtnErase = new GalraRo.VstButtonV04();
            this.BtnCloseZone = new GalraRo.VstButtonV04();
            this.BtnClear = new GalraRo.VstButtonV04();
            this.panelPattern = new System.Windows.Forms.Panel();
            this.lbPattern = new GalraRo.VstLabelV02();
            this.ComboPattern = new GalraRo.VstComboBoxV03();
            this.BtnPattern = new GalraRo.VstButtonV04();
            this.panelPtz = new System.Windows.Forms.Panel();
            this.BtnBullseye = new GalraRo.VstButtonV04();
            this.BtnPtz = new GalraRo.VstButtonV04();
            this.ptzControl1 = new GalraRo.PtzControl();
            this.lbPreset = new GalraRo.VstLabelV02();
            this.ComboPreset = new GalraRo.VstComboBoxV03();
            this.BtnCallPreset = new GalraRo.VstButtonV04();
            this.panelMode.SuspendLayout();
            this.panelZones.SuspendLayout();
            this.panelDraw.SuspendLayout();
            this.panelPattern.SuspendLayout();
            this.panelPtz.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMode
            // 
            this.panelMode.Controls.Add(this.BtnPositionning);
            this.panelMode.Controls.Add(this.BtnEdit);
            this.panelMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new System.Drawing.Size(225, 46);
            this.panelMode.TabIndex = 0;
            // 
            // BtnPositionning
            // 
            this.BtnPositionning.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnPositionning.Location = new System.Drawing.Point(4, 4);
            this.BtnPositionning.Name = "BtnPositionning";
            this.BtnPositionning.PushMode = true;
            this.BtnPositionning.Pushed = true;
            this.BtnPositionning.Size = new System.Drawing.Size(100, 38);
            this.BtnPositionning.TabIndex = 0;
            this.BtnPositionning.Tag = "BTN_POSITIONNING";
            this.BtnPositionning.Text = "Positionning";
            this.BtnPositionning.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPositionning_ButtonClick);
            // 
            // BtnEdit
            // 
            this.BtnEdit.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnEdit.Location = new System.Drawing.Point(106, 4);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.PushMode = true;
            this.BtnEdit.Size = new System.Drawing.Size(100, 38);
            this.BtnEdit.TabIndex = 1;
            this.BtnEdit.Tag = "BTN_EDIT";
            this.BtnEdit.Text = "Edit";
            this.BtnEdit.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnEdit_ButtonClick);
            // 
            // panelZones
            // 
            this.panelZones.Controls.Add(this.ListZones);
            this.panelZones.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelZones.Name = "panelZones";
            this.panelZones.Size = new System.Drawing.Size(225, 150);
            this.panelZones.TabIndex = 1;
            // 
            // ListZones
            // 
            this.ListZones.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ListZones.BtnAddVisible = true;
            this.ListZones.BtnCustom1Visible = false;
            this.ListZones.BtnCustom2Visible = false;
            this.ListZones.BtnDeleteVisible = true;
            this.ListZones.BtnModifyVisible = false;
            this.ListZones.BtnUpDownVisible = true;
            this.ListZones.DoubleClickEditable = true;
            this.ListZones.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListZones.GridFont = new System.Drawing.Font("Segoe UI", 8F);
            this.ListZones.Header = "Zone Name";
            this.ListZones.HeaderVisible = true;
            this.ListZones.IndiceColVisible = true;
            this.ListZones.IndiceColWidth = 25;
            this.ListZones.IndiceHeader = "#";
            this.ListZones.Location = new System.Drawing.Point(4, 2);
            this.ListZones.Name = "ListZones";
            this.ListZones.Size = new System.Drawing.Size(202, 144);
            this.ListZones.TabIndex = 0;
            this.ListZones.TagBtnAdd = "BTN_ADD";
            this.ListZones.TagBtnDelete = "BTN_DELETE";
            this.ListZones.TextBtnAdd = "Add";
            this.ListZones.TextBtnDelete = "Delete";
            this.ListZones.UseSmallButtons = true;
            this.ListZones.ButtonAdd += new GarneNix.SimpleEventHandler(this.ListZones_ButtonAdd);
            this.ListZones.ButtonDelete += new GarneNix.SimpleEventHandler(this.ListZones_ButtonDelete);
            this.ListZones.ButtonUp += new GarneNix.SimpleEventHandler(this.ListZones_ButtonUp);
            this.ListZones.ButtonDown += new GarneNix.SimpleEventHandler(this.ListZones_ButtonDown);
            this.ListZones.LineSelected += new GarneNix.SimpleEventHandler(this.ListZones_LineSelected);
            // 
            // panelDraw
            // 
            this.panelDraw.Controls.Add(this.BtnDraw);
            this.panelDraw.Controls.Add(this.BtnErase);
            this.panelDraw.Controls.Add(this.BtnCloseZone);
            this.panelDraw.Controls.Add(this.BtnClear);
            this.panelDraw.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Size = new System.Drawing.Size(225, 36);
            this.panelDraw.TabIndex = 2;
            // 
            // BtnDraw
            // 
            this.BtnDraw.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnDraw.Location = new System.Drawing.Point(4, 3);
            this.BtnDraw.Name = "BtnDraw";
            this.BtnDraw.PushMode = true;
            this.BtnDraw.Size = new System.Drawing.Size(49, 30);
            this.BtnDraw.TabIndex = 0;
            this.BtnDraw.Tag = "BTN_DRAW";
            this.BtnDraw.Text = "Draw";
            this.BtnDraw.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnDraw_ButtonClick);
            // 
            // BtnErase
            // 
            this.BtnErase.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnErase.Location = new System.Drawing.Point(55, 3);
            this.BtnErase.Name = "BtnErase";
            this.BtnErase.PushMode = true;
            this.BtnErase.Size = new System.Drawing.Size(49, 30);
            this.BtnErase.TabIndex = 1;
            this.BtnErase.Tag = "BTN_ERASE";
            this.BtnErase.Text = "Erase";
            this.BtnErase.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnErase_ButtonClick);
            // 
            // BtnCloseZone
            // 
            this.BtnCloseZone.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnCloseZone.Location = new System.Drawing.Point(106, 3);
            this.BtnCloseZone.Name = "BtnCloseZone";
            this.BtnCloseZone.PushMode = true;
            this.BtnCloseZone.Pushed = true;
            this.BtnCloseZone.Size = new System.Drawing.Size(49, 30);
            this.BtnCloseZone.TabIndex = 2;
            this.BtnCloseZone.Tag = "BTN_CLOSE_ZONE";
            this.BtnCloseZone.Text = "Close";
            this.BtnCloseZone.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCloseZone_ButtonClick);
            // 
            // BtnClear
            // 
            this.BtnClear.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnClear.Location = new System.Drawing.Point(157, 3);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(49, 30);
            this.BtnClear.TabIndex = 3;
            this.BtnClear.Tag = "BTN_CLEAR";
            this.BtnClear.Text = "Clear";
            this.BtnClear.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnClear_ButtonClick);
            // 
            // panelPattern
            // 
            this.panelPattern.Controls.Add(this.lbPattern);
            this.panelPattern.Controls.Add(this.ComboPattern);
            this.panelPattern.Controls.Add(this.BtnPattern);
            this.panelPattern.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPattern.Name = "panelPattern";
            this.panelPattern.Size = new System.Drawing.Size(225, 32);
            this.panelPattern.TabIndex = 3;
            // 
            // lbPattern
            // 
            this.lbPattern.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPattern.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPattern.Location = new System.Drawing.Point(4, 6);
            this.lbPattern.Name = "lbPattern";
            this.lbPattern.Size = new System.Drawing.Size(56, 22);
            this.lbPattern.TabIndex = 0;
            this.lbPattern.Tag = "LB_PATTERN";
            this.lbPattern.Text = "Pattern";
            // 
            // ComboPattern
            // 
            this.ComboPattern.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPattern.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPattern.Location = new System.Drawing.Point(60, 4);
            this.ComboPattern.Name = "ComboPattern";
            this.ComboPattern.SelectedIndex = -1;
            this.ComboPattern.Size = new System.Drawing.Size(106, 24);
            this.ComboPattern.TabIndex = 1;
            this.ComboPattern.SelectedIndexChanged += new GarneNix.SimpleEventHandler(this.ComboPattern_SelectedIndexChanged);
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnPattern.Location = new System.Drawing.Point(170, 1);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(36, 30);
            this.BtnPattern.TabIndex = 2;
            this.BtnPattern.Tag = "BTN_PATTERN";
            this.BtnPattern.Text = "...";
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // panelPtz
            // 
            this.panelPtz.Controls.Add(this.BtnBullseye);
            this.panelPtz.Controls.Add(this.BtnPtz);
            this.panelPtz.Controls.Add(this.ptzControl1);
            this.panelPtz.Controls.Add(this.lbPreset);
            this.panelPtz.Controls.Add(this.ComboPreset);
            this.panelPtz.Controls.Add(this.BtnCallPreset);
            this.panelPtz.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPtz.Name = "panelPtz";
            this.panelPtz.Size = new System.Drawing.Size(225, 248);
            this.panelPtz.TabIndex = 4;
            // 
            // BtnBullseye
            // 
            this.BtnBullseye.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnBullseye.Location = new System.Drawing.Point(4, 2);
            this.BtnBullseye.Name = "BtnBullseye";
            this.BtnBullseye.PushMode = true;
            this.BtnBullseye.Pushed = true;
            this.BtnBullseye.Size = new System.Drawing.Size(100, 30);
            this.BtnBullseye.TabIndex = 0;
            this.BtnBullseye.Tag = "BTN_BULLSEYE";
            this.BtnBullseye.Text = "Bullseye";
            this.BtnBullseye.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnBullseye_ButtonClick);
            // 
            // BtnPtz
            // 
            this.BtnPtz.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnPtz.Location = new System.Drawing.Point(106, 2);
            this.BtnPtz.Name = "BtnPtz";
            this.BtnPtz.PushMode = true;
            this.BtnPtz.Size = new System.Drawing.Size(100, 30);
            this.BtnPtz.TabIndex = 1;
            this.BtnPtz.Tag = "BTN_PTZ";
            this.BtnPtz.Text = "PTZ";
            this.BtnPtz.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnPtz_ButtonClick);
            // 
            // ptzControl1
            // 
            this.ptzControl1.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ptzControl1.BullseyeMode = true;
            this.ptzControl1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzControl1.Location = new System.Drawing.Point(36, 36);
            this.ptzControl1.Name = "ptzControl1";
            this.ptzControl1.Size = new System.Drawing.Size(137, 177);
            this.ptzControl1.TabIndex = 2;
            this.ptzControl1.ZoomLevel = 50;
            this.ptzControl1.PtzStart += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzStart);
            this.ptzControl1.PtzStop += new System.EventHandler(this.ptzControl1_PtzStop);
            this.ptzControl1.PtzAbsolutePositionning += new GarneNix.SimpleEventHandler(this.ptzControl1_PtzAbsolutePositionning);
            this.ptzControl1.ZoomSliderChanged += new GarneNix.SimpleEventHandler(this.ptzControl1_ZoomSliderChanged);
            // 
            // lbPreset
            // 
            this.lbPreset.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.lbPreset.ForeColor = GalraRoDefines.SkinColor.Text;
            this.lbPreset.Location = new System.Drawing.Point(4, 220);
            this.lbPreset.Name = "lbPreset";
            this.lbPreset.Size = new System.Drawing.Size(56, 22);
            this.lbPreset.TabIndex = 3;
            this.lbPreset.Tag = "LB_PRESET";
            this.lbPreset.Text = "Preset";
            // 
            // ComboPreset
            // 
            this.ComboPreset.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ComboPreset.ForeColor = GalraRoDefines.SkinColor.Text;
            this.ComboPreset.Location = new System.Drawing.Point(60, 218);
            this.ComboPreset.Name = "ComboPreset";
            this.ComboPreset.SelectedIndex = -1;
            this.ComboPreset.Size = new System.Drawing.Size(94, 24);
            this.ComboPreset.TabIndex = 4;
            // 
            // BtnCallPreset
            // 
            this.BtnCallPreset.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.BtnCallPreset.Location = new System.Drawing.Point(158, 215);
            this.BtnCallPreset.Name = "BtnCallPreset";
            this.BtnCallPreset.Size = new System.Drawing.Size(48, 30);
            this.BtnCallPreset.TabIndex = 5;
            this.BtnCallPreset.Tag = "BTN_CALL";
            this.BtnCallPreset.Text = "Call";
            this.BtnCallPreset.ButtonClick += new GalraRo.VstButtonV04.ButtonClickHandler(this.BtnCallPreset_ButtonClick);
            // 
            // ZonePanelBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = GalraRoDefines.SkinColor.Bkg;
            this.ForeColor = GalraRoDefines.SkinColor.Text;
            // The last added is docked first, so the sections read top to bottom from panelMode.
            this.Controls.Add(this.panelPtz);
            this.Controls.Add(this.panelPattern);
            this.Controls.Add(this.panelDraw);
            this.Controls.Add(this.panelZones);
            this.Controls.Add(this.panelMode);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZonePanelBase";
            this.Size = new System.Drawing.Size(225, 512);
            this.panelMode.ResumeLayout(false);
            this.panelZones.ResumeLayout(false);
            this.panelDraw.ResumeLayout(false);
            this.panelPattern.ResumeLayout(false);
            this.panelPtz.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
