/*
 * Keeps state for up to 64 alarm outputs and 64 alarm inputs in arrays, and mirrors it onto lamp
 * buttons laid out eight per row in two group boxes. No buttons are created until the Load event
 * sets the loaded flag. After that, every change to a count or to manual switching rebuilds
 * through CreateButtons, which adds missing buttons, hides surplus ones and reapplies each
 * button's state, name and colour from the arrays. Setters always write the array first and then
 * update the button if it exists, so values set before loading, or for pins not yet created, show
 * up at the next rebuild. Clicks on output lamps are raised again as AlarmOutputButtonClick.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalraRo;
using VstTools;
using GarneNix;

namespace ClientInterface
{
    public partial class MainPanelAlarm : UserControl
    {
        /// <summary>
        /// Stays false until Load, and CreateButtons returns at once while it is false, so count
        /// changes made before loading only store their values.
        /// </summary>
        private bool m_bLoaded = false;
        private const int MAX_ALARMS = 64;
        /// <summary>
        /// Raised for a click on an output lamp. It carries the clicked button's PinIndex followed
        /// by the button's own nParam1.
        /// </summary>
        public event SimpleEventHandler AlarmOutputButtonClick;

        //Событие нажатия на Alarm Output-кнопку
        protected virtual void OnAlarmOutputButtonClick(SimpleEventArgs e)
        {
            // With no subscribers the click is dropped.
            if (AlarmOutputButtonClick != null) AlarmOutputButtonClick(this, e);
        }

        private int m_nOutputCount = 8;
        private int m_nInputCount = 8;
        /// <summary>
        /// Both counts start at 1 because each group already holds the designer's first button.
        /// They only grow, since surplus buttons are hidden rather than removed.
        /// </summary>
        private int m_nCreatedOutputCount = 1;
        private int m_nCreatedInputCount = 1;
        /// <summary>
        /// Copied into Clickable on every output button at each rebuild; input buttons are never
        /// clickable.
        /// </summary>
        private bool m_bEnableManualAlarmOutput = true;
        private bool[] m_bOutputType = new bool[MAX_ALARMS];  //Тип выхода - Alarm/Reliability, false - Alarm  true - Reliability
        private bool[] m_bOutputState = new bool[MAX_ALARMS];
        private bool[] m_bInputState = new bool[MAX_ALARMS];
        private string[] m_sOutputName = new string[MAX_ALARMS];
        private string[] m_sInputName = new string[MAX_ALARMS];

        //Класс файла ini
        private CIniFileTools m_oIniFile = new CIniFileTools();
        public MainPanelAlarm()
        {
            InitializeComponent();

            // Names default to the 1-based pin number, so index 0 shows "1" and index 63 shows
            // "64".
            for(int i=0; i<MAX_ALARMS; i++)
            {
                m_bOutputType[i] = false;
                m_bOutputState[i]=false;
                m_bInputState[i]=false;
                m_sOutputName[i]=( i + 1 ).ToString();
                m_sInputName[i]=( i + 1 ).ToString();
            }
        }

        private void MainPanelAlarm_Load(object sender, EventArgs e)
        {
            m_bLoaded=true;
            CreateButtons();
        }

        public int OutputCount
        {
             get 
            {
                return m_nOutputCount;
            }
             set 
            {
                m_nOutputCount = value;
                // Clamped to 0..64 before the rebuild: 100 becomes 64 and -3 becomes 0.
                if(m_nOutputCount<0) m_nOutputCount=0;
                if(m_nOutputCount>MAX_ALARMS) m_nOutputCount=MAX_ALARMS;

                CreateButtons();
            }
        }

        public int InputCount
        {
            get
            {
                return m_nInputCount;
            }
            set
            {
                m_nInputCount = value;
                if(m_nInputCount<0) m_nInputCount=0;
                if(m_nInputCount>MAX_ALARMS) m_nInputCount=MAX_ALARMS;
                CreateButtons();
            }
        }

        public void EnableManualAlarmOutput(bool bEnable)
        {
            m_bEnableManualAlarmOutput = bEnable;
            CreateButtons();
        }

        public void SetOutputType( int nIndex, bool bReliability )
        {
            if(nIndex<0 || nIndex>=MAX_ALARMS) 
            {
                return;
            }
            m_bOutputType[nIndex] = bReliability;

            // Colour index 2 marks reliability outputs and 0 ordinary alarm outputs; input lamps
            // use 1.
            int color_index = 0;
            if ( bReliability )
                color_index = 2;

            // The button may not exist yet, for example before Load or beyond the created count.
            // The stored type is then applied when CreateGroupButtons creates or refreshes it.
            VstAlarmButtonV01 btn = GetOutputButton( nIndex );
            if ( btn != null )
                btn.ColorIndex = color_index;
        }
        
        public bool GetOutputType( int nIndex )
        {
            if(nIndex<0 || nIndex>=MAX_ALARMS) 
            {
                return false;
            }

            return m_bOutputType[nIndex];
        }

        public void SetOutputState(int nIndex, bool bState)
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS)  return;

            SetOutputStateInternal( nIndex, bState );
        }

        /// <summary>
        /// Does no range check, so the index must already be within 0..63, as SetOutputState and
        /// SetStates ensure; otherwise the array access throws.
        /// </summary>
        public void SetOutputStateInternal(int nIndex, bool bState)
        {
            m_bOutputState[nIndex] = bState;
            VstAlarmButtonV01 btn = GetOutputButton( nIndex );
            if(btn!=null) btn.State=bState;
        }

        public bool GetOutputState(int nIndex)
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS) return false;

            return m_bOutputState[nIndex];
        }

        public void SetInputState( int nIndex, bool bState )
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS) return;

            SetInputStateInternal( nIndex, bState );
        }

        private void SetInputStateInternal( int nIndex, bool bState )
        {
            m_bInputState[nIndex] = bState;
            VstAlarmButtonV01 btn = GetInputButton( nIndex );
            if(btn!=null) btn.State=bState;
        }

        public bool GetInputState(int nIndex)
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS) return false;

            return m_bInputState[nIndex];
        }

        /// <summary>
        /// Bit i of each low word maps to pin i, and bit i of each high word maps to pin 32+i. For
        /// example, nInputLow = 5 (binary 101) turns inputs 0 and 2 on and inputs 1 and 3..31 off,
        /// and nOutputHi = 1 turns output 32 on.
        /// </summary>
        public void SetStates( uint nOutputLow, uint nOutputHi, uint nInputLow, uint nInputHi  )
        {
            uint nMask = 1;
            bool bState = false;

            //первая половина
            for( int i=0; i<32; i++ )
            {
                bState = (nInputLow & nMask) != 0;
                // Only pins whose state differs are written, so unchanged lamps are left alone.
                if( bState != m_bInputState[i] ) SetInputStateInternal(i, bState);

                bState = (nOutputLow & nMask) != 0;
                if( bState != m_bOutputState[i]) SetOutputStateInternal( i, bState );

                nMask = nMask << 1;
            }

            // The mask must be reset because after 32 left shifts a uint mask has become zero.
            nMask = 1;
            //вторая половина
            for( int i=32; i<MAX_ALARMS; i++ )
            {
                bState = (nInputHi & nMask) != 0;
                if( bState != m_bInputState[i] ) SetInputStateInternal(i, bState);

                bState = (nOutputHi & nMask) != 0;
                if( bState != m_bOutputState[i]) SetOutputStateInternal( i, bState );

                nMask = nMask << 1;
            }
        }

        public void SetOutputName(int nIndex, string sName)
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS) return;
            // A null or empty name falls back to the pin number, so index 4 gets "5".
            if(sName==null || sName=="" ) sName = ( nIndex + 1 ).ToString();
            m_sOutputName[nIndex]=sName;
            VstAlarmButtonV01 btn = GetOutputButton( nIndex );
            if(btn!=null) btn.ToolTip=sName;
        }

        public string GetOutputName(int nIndex)
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS) return "";
            return m_sOutputName[nIndex];
        }

        public void SetInputName( int nIndex, string sName )
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS) return;
            if(sName==null || sName=="" ) sName = ( nIndex + 1 ).ToString();
            m_sInputName[nIndex]=sName;
            VstAlarmButtonV01 btn = GetInputButton( nIndex );
            if(btn!=null) btn.ToolTip=sName;
        }

        public string GetInputName( int nIndex )
        {
            if( nIndex<0 || nIndex>=MAX_ALARMS) return "";
            return m_sInputName[nIndex];
        }

        //Функция добавляет необходимое количество кнопок Alarm
        private void CreateButtons()
        {
            if(!m_bLoaded) return;
            // Outputs are rebuilt first because the input group is then placed 15 pixels below the
            // output group's new bottom edge.
            CreateGroupButtons(ref groupOutput, ref m_nCreatedOutputCount, ref m_nOutputCount, ref FirstOutputButton, false );
            CreateGroupButtons(ref groupInput,  ref m_nCreatedInputCount,  ref m_nInputCount,  ref FirstInputButton, true );
            groupInput.Top = groupOutput.Top + groupOutput.Height + 15;
        }

        private void CreateGroupButtons(ref VstGroupBoxV01 oGroupBox, ref int nCreatedCount, ref int nCount, ref VstAlarmButtonV01 oFirstButton, bool bInputButtons )
        {
            int nIndentHor=6;
            
            //Высчитываем горизонтальный отступ между кнопками
            int nCalculatedWidth = oGroupBox.Width - oFirstButton.Left*2;
            int nNeedForButtonsWidth = oFirstButton.Width * 8;
            // The spacing spreads eight buttons across the box. With the designer sizes (box 186
            // wide, first button at left 19 and 13 wide), this gives (186 - 38 - 104) / 7 = 6.
            nIndentHor = (nCalculatedWidth - nNeedForButtonsWidth)/7;
            if(nIndentHor<2) nIndentHor=2;

            // New buttons are made only from the created count up to the wanted count. Starting
            // from 1 with a count of 8, pins 1..7 are created. Because nCreatedCount is passed by
            // ref, the field itself advances.
            for(int i=nCreatedCount; i<nCount; i++)
            {
                VstAlarmButtonV01 oOutputButton = new VstAlarmButtonV01();
                oGroupBox.Controls.Add(oOutputButton);

                int nLeft = oFirstButton.Left;
                int nTop = oFirstButton.Top;
                int nStepX = oFirstButton.Width + nIndentHor;
                int nStepY = oFirstButton.Height  + nIndentHor;

                // Pins fill rows of eight: with a step of 13 + 6 = 19, pin 9 lands in column 1 of
                // row 1, at 19 + 19 = 38 left and 31 + 19 = 50 top.
                nLeft = nStepX * ( i % 8 ) + nLeft;
                nTop = nStepY * ( i / 8 ) + nTop;

                oOutputButton.Location = new System.Drawing.Point( nLeft, nTop);
                oOutputButton.Size = new System.Drawing.Size( nStepX, nStepY  );

                // PinIndex is how GetButton and the click handlers find a button's pin later.
                oOutputButton.PinIndex = i;
                if( !bInputButtons )
                    oOutputButton.ButtonClick +=new SimpleEventHandler(FirstOutputButton_ButtonClick);
                else
                    oOutputButton.ButtonClick+=new SimpleEventHandler(FirstInputButton_ButtonClick);
                nCreatedCount++;

            }

            int nOutputTop = oFirstButton.Top;

            int nMaxIndex = 0; //Здесь мы храним максимальный видимый индекс. По нему определим последнюю кнопку.
            foreach(Control oControl in oGroupBox.Controls )
            {
                VstAlarmButtonV01 btn = oControl as VstAlarmButtonV01;
                if(btn!= null)
                {
                    int nIndex = btn.PinIndex;
                    // Buttons whose PinIndex is at or beyond the count are hidden but kept, so
                    // raising the count again only reveals them.
                    bool bVisible = ( nIndex >= 0 )&&(nIndex < nCount);
                    btn.Visible = bVisible;
                    // Every visible button with a PinIndex above zero overwrites nOutputTop.
                    // Created buttons are added in ascending pin order, so with 16 visible pins it
                    // ends at row 1's top, which is 50 in the designer layout. If none qualifies,
                    // the first button's top is kept.
                    if( bVisible && nIndex > nMaxIndex )
                    {
                        nOutputTop = btn.Top;
                    }

                    // Hidden buttons are refreshed too, so they are already current when the count
                    // grows again.
                    if( nIndex>=0 && nIndex < MAX_ALARMS )
                    {
                        if(bInputButtons )
                        {
                            btn.State = m_bInputState[nIndex];
                            btn.ToolTip = m_sInputName[nIndex];
                            btn.ColorIndex = 1;
                            btn.Clickable = false;
                        }
                        else
                        {
                            btn.State=m_bOutputState[nIndex];
                            btn.ToolTip=m_sOutputName[nIndex];
                            if( m_bOutputType[nIndex]==true ) // false - alarm,  true - reliability
                                btn.ColorIndex=2;
                            else
                                btn.ColorIndex=0;
                            btn.Clickable = m_bEnableManualAlarmOutput;
                        }
                    }
                }
            }

            // The box ends 15 pixels below the last row: 31 + 13 + 15 = 59 for 8 pins, and 50 + 13
            // + 15 = 78 for 16.
            oGroupBox.Height = nOutputTop + oFirstButton.Height + 15;
        }

        /// <summary>
        /// Handles clicks on both the designer's first output button and every created one. It
        /// turns the sender into its pin number before raising the public event.
        /// </summary>
        private void FirstOutputButton_ButtonClick(object sender, SimpleEventArgs e)
        {
            //Формируем новое событие
            SimpleEventArgs oSimpEv = new SimpleEventArgs( ((VstAlarmButtonV01)(sender)).PinIndex, e.nParam1 );
            OnAlarmOutputButtonClick( oSimpEv );
        }

        private void FirstInputButton_ButtonClick(object sender, SimpleEventArgs e)
        {
            int nIndex = ((VstAlarmButtonV01)(sender)).PinIndex;
        }

        private VstAlarmButtonV01 GetOutputButton(int nIndex)
        {
            return GetButton( ref groupOutput, nIndex );
        }

        private VstAlarmButtonV01 GetInputButton(int nIndex)
        {
            return GetButton( ref groupInput, nIndex );
        }

        /// <summary>
        /// A linear search by PinIndex that returns null when no button for that pin has been
        /// created yet.
        /// </summary>
        private VstAlarmButtonV01 GetButton( ref VstGroupBoxV01 oGroupBox, int nIndex )
        {
            foreach(Control oControl in oGroupBox.Controls)
            {
                VstAlarmButtonV01 Control = oControl as VstAlarmButtonV01;
                if(Control != null)
                {
                    if( Control.PinIndex == nIndex ) return Control;
                }
            }
            return null;
        }

        //Подключает INI-файл с переводами для локализации
        public void LoadOemSkin( string oPath, string sLang )
        {
            // The file is looked for as the given path, then "\Captions\", the language name and
            // "\", with the name Main.ini. Strings are loaded into the panel's controls only when
            // that path is accepted.
            if( m_oIniFile.SetNewPathAndFileName( oPath, "\\Captions\\" + sLang + "\\", "Main.ini" ) )
            {
                m_oIniFile.LoadOemStringsFromTag( Controls );
            }
        }
    }
}
