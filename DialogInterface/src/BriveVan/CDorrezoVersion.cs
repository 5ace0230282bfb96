/// <summary>
/// Provides product identity strings, plain data holders for alarm pins and for a serial bus layout
/// (global triggers, then COM ports, then nodes, each with an event list), TreeNode subclasses that
/// attach one of those holders to a tree entry, and fixed column tables for three list controls.
/// AlarmTools maps an alarm device kind, plus a DV board model or an Advantech model, to pin
/// counts, a display name and default contact types. Its three methods test the same set of device
/// kinds, and any kind they do not name falls through to the DV board model. The types have no
/// behaviour and share no state beyond their public fields, which callers fill and read directly.
/// </summary>
internal class CDorrezoVersion
{
    /// <summary>
    /// These are const fields, so their values are copied into any assembly that uses them when
    /// that assembly compiles, and changing them here needs those callers rebuilt too.
    /// </summary>
    public const string Version         = "4.4.0.0";
    public const string Company         = "GardeNex Networks";
    public const string Copyright       = "(c) GardeNex Networks. All rights reserved.";
    public const string CopyrightShort  = "© 2024 GardeNex Networks";
    public const string Product         = "GardeNex OneTrack";
}

namespace BriveVan
{
    /// <summary>
    /// Carries the device record for its tree entry. Unlike the other node classes, the field has
    /// no initializer, so it holds whatever default its type gives until the caller assigns it.
    /// </summary>
    public class DeviceTreeNode : System.Windows.Forms.TreeNode
    {
        public stAlarmDevice  oDevice;
    }

    /// <summary>
    /// Input and output nodes each create their own AlarmPins, so editing one node's pins never
    /// changes another's unless a caller assigns a shared instance.
    /// </summary>
    public class InputsTreeNode : System.Windows.Forms.TreeNode
    {
        public AlarmPins      oAlarmPins = new AlarmPins();
    }

    public class OutputsTreeNode : System.Windows.Forms.TreeNode
    {
        public AlarmPins      oAlarmPins = new AlarmPins();
    }

    /// <summary>
    /// Parallel arrays indexed by pin number. Index i in each array describes the same pin.
    /// </summary>
    public class AlarmPins
    {  
        /// <summary>
        /// nCount is not tied to the array length. The arrays always have 64 slots, so a pin index
        /// from 64 up throws IndexOutOfRangeException whatever nCount says.
        /// </summary>
        public int              nCount;
        public EAlarmType[]     nType         = new EAlarmType[64];
        /// <summary>
        /// The string slots start as null, not empty, so readers must allow for pins whose names
        /// were never set.
        /// </summary>
        public string[]         sCustomName   = new string[64];
        public string[]         sShortLabel   = new string[64];
        public string[]         sMediumLabel  = new string[64];
        public string[]         sLongLabel    = new string[64];
    }

    /***************************************************************************************
     * Alarms Maxibus
     * **************************************************************************************/

    public class Maxibus
    {  
        /// <summary>
        /// Top of the bus configuration. There is one trigger list for the whole bus, plus one
        /// entry per COM port, and each entry owns its own node list.
        /// </summary>
        public EventTriggers                  globalTriggers  = new EventTriggers();
        public System.Collections.Generic.List<MaxibusComAndNodes>  comList  = new System.Collections.Generic.List<MaxibusComAndNodes>();
    }

    /// <summary>
    /// The node classes for the bus tree each start with a fresh holder, so every tree entry is
    /// non-null from construction until a caller replaces the field.
    /// </summary>
    public class MaxibusGlobalTriggersTreeNode : System.Windows.Forms.TreeNode
    {
        public EventTriggers      oEventTriggers  = new EventTriggers();
    }

    public class MaxibusComAndNodes
    {  
        /// <summary>
        /// The port description and the nodes on that port are kept together, so removing an entry
        /// from comList drops its nodes as well.
        /// </summary>
        public MaxibusCom                       oCom            = new MaxibusCom();
        public System.Collections.Generic.List<MaxibusNode>    nodeList        = new System.Collections.Generic.List<MaxibusNode>();
    }

    public class MaxibusComTreeNode : System.Windows.Forms.TreeNode
    {
        public MaxibusCom       oMaxibusCom     = new MaxibusCom();
    }

    public class MaxibusCom
    {  
        /// <summary>
        /// A new port is named "COMX" until the caller sets a real port name.
        /// </summary>
        public string           sName           = "COMX";
        public string           sType          = "";
    }
    
    public class MaxibusNodeTreeNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// The field is initialized with a fresh MaxibusNode, so a new tree node never exposes null
        /// here unless a caller assigns it.
        /// </summary>
        public MaxibusNode      oMaxibusNode    = new MaxibusNode();
    }

    public class MaxibusNode
    {  
        /// <summary>
        /// The id and address both default to 0, so new nodes share identical values until the
        /// caller assigns distinct ones.
        /// </summary>
        public int                              nId             = 0;
        public int                              nAddr           = 0; 
        public string                           sName           = "Node";
        /// <summary>
        /// Event names are kept as plain strings, with no check for duplicates or valid values
        /// here.
        /// </summary>
        public System.Collections.Generic.List<string>          eventList       = new System.Collections.Generic.List<string>();
    }

    public class EventTriggers
    {
        /// <summary>
        /// A list of event names. It is used both for the bus-wide triggers and, through
        /// EventTriggersTreeNode, for tree entries.
        /// </summary>
        public System.Collections.Generic.List<string>   eventList = new System.Collections.Generic.List<string>();
    }

    public class EventTriggersTreeNode : System.Windows.Forms.TreeNode
    {
        public EventTriggers    oEventTriggers  = new EventTriggers();
    }

    public class ZoneTypes
    {
        /// <summary>
        /// The zone kinds run from 0 to 4 with no gaps, so they can be used directly as array
        /// indices.
        /// </summary>
        public const int Masking        = 0;
        public const int Detection      = 1;
        public const int Transition     = 2;
        public const int Perspective    = 3;
        public const int Motion         = 4;
        /// <summary>
        /// All is itself a value (5) and not a mask of the others.
        /// </summary>
        public const int All            = 5;
        /// <summary>
        /// Count is one past All, so a loop from 0 to below Count visits the five zone kinds and
        /// All as well.
        /// </summary>
        public const int Count          = 6;
    }

    public class ZonePriorities
    {
        /// <summary>
        /// Foreground defaults: zone, person and vehicle are 2, other is 3.
        /// </summary>
        public const int DefaultZone        = 2;
        public const int DefaultPerson      = 2;
        public const int DefaultVehicule    = 2;
        public const int DefaultOther       = 3; 
        /// <summary>
        /// Each background default is equal to or above its foreground one: person 2 and 2, vehicle
        /// 2 and 3, other 3 and 4.
        /// </summary>
        public const int DefaultBkgPerson   = 2;
        public const int DefaultBkgVehicule = 3;
        public const int DefaultBkgOther    = 4;
    }

    public class aofc
    {
        /// <summary>
        /// Column indices for this list run 0 to 9 with no gaps, and COL_COUNT equals the number of
        /// indices, so arrays sized by COL_COUNT can be indexed by any COL_ constant.
        /// </summary>
        public   const int COL_COUNT         = 10;
        public   const int COL_EVENT_TYPE    = 0;
        public   const int COL_OBJECT_TYPE   = 1;
        public   const int COL_RECORD        = 2;
        public   const int COL_ALARM_INPUT_CONDITION = 3;
        public   const int COL_MIN_PRESENCE  = 4;
        public   const int COL_MAX_OCCURRENCE= 5;
        public   const int COL_EMAIL         = 6;
        public   const int COL_CMS           = 7;
        public   const int COL_PUSH          = 8;
        public   const int COL_RELAY         = 9;
        
        /// <summary>
        /// The ten width values add up to 100 (25+10+5+10+10+14+4+4+4+14).
        /// </summary>
        public const int COL_EVENT_TYPE_WIDTH  = 25;
        public const int COL_OBJECT_WIDTH      = 10;
        public const int COL_RECORD_WIDTH      = 5;
        public const int COL_ALARM_INPUT_CONDITION_WIDTH = 10;
        public const int COL_MIN_PRESENCE_WIDTH= 10;
        public const int COL_MAX_OCCURRENCE_WIDTH=14;
        public const int COL_EMAIL_WIDTH  = 4;
        public const int COL_CMS_WIDTH    = 4;
        public const int COL_PUSH_WIDTH   = 4;
        public const int COL_RELAY_WIDTH       = 14;

        /// <summary>
        /// The control and alignment constants are grouped by column name, not listed in index
        /// order, so always look them up by name.
        /// </summary>
        public const int COL_EVENT_TYPE_CONTROL  = 1;
        public const int COL_OBJECT_CONTROL      = 1;
        public const int COL_RELAY_CONTROL       = 5;
        public const int COL_RECORD_CONTROL      = 3;
        public const int COL_ALARM_INPUT_CONDITION_CONTROL = 2;
        public const int COL_EMAIL_CONTROL       = 3;
        public const int COL_CMS_CONTROL         = 3;
        public const int COL_PUSH_CONTROL        = 3;
        public const int COL_MIN_PRESENCE_CONTROL= 2;
        public const int COL_MAX_OCCURRENCE_CONTROL= 2;

        public const int COL_EVENT_TYPE_ALIGNMENT= 0;
        public const int COL_OBJECT_ALIGNMENT    = 0;
        public const int COL_RELAY_ALIGNMENT     = 0;
        public const int COL_RECORD_ALIGNMENT    = 1;
        public const int COL_ALARM_INPUT_CONDITION_ALIGNMENT = 0;
        public const int COL_EMAIL_ALIGNMENT     = 1;
        public const int COL_CMS_ALIGNMENT       = 1;
        public const int COL_PUSH_ALIGNMENT      = 1;
        public const int COL_MIN_PRESENCE_ALIGNMENT= 0;
        public const int COL_MAX_OCCURRENCE_ALIGNMENT= 0;
    }

    /***********************************************************
     *  AlarmOutputViewCtrl
     * ********************************************************/
    public class aovc
    {
        /// <summary>
        /// The columns here start with zone type, pattern and zone, so the columns shared with aofc
        /// sit two places later (record is 2 in aofc but 4 here). Indices from one class cannot be
        /// used for the other's list.
        /// </summary>
        public const int COL_COUNT                  = 12;
        public const int COL_ZONE_TYPE              = 0;
        public const int COL_PATTERN                = 1;
        public const int COL_ZONE                   = 2;
        public const int COL_OBJECT_TYPE            = 3;
        public const int COL_RECORD                 = 4;
        public const int COL_ALARM_INPUT_CONDITION  = 5;
        public const int COL_MIN_PRESENCE           = 6;
        public const int COL_MAX_OCCURRENCE         = 7;
        public const int COL_EMAIL                  = 8;
        public const int COL_CMS                    = 9;
        public const int COL_PUSH                   = 10;
        public const int COL_RELAY                  = 11;
        
        /// <summary>
        /// The width, control and alignment groups each have one entry per column index, twelve in
        /// all. A new column needs an entry in every group and a larger COL_COUNT.
        /// </summary>
        public const int COL_ZONE_TYPE_WIDTH        = 8;
        public const int COL_PATTERN_WIDTH          = 8;
        public const int COL_ZONE_WIDTH             = 8;
        public const int COL_OBJECT_WIDTH           = 10;
        public const int COL_RECORD_WIDTH           = 5;
        public const int COL_ALARM_INPUT_CONDITION_WIDTH = 10;
        public const int COL_MIN_PRESENCE_WIDTH     = 10;
        public const int COL_MAX_OCCURRENCE_WIDTH   = 14;
        public const int COL_EMAIL_WIDTH       = 4;
        public const int COL_CMS_WIDTH         = 4;
        public const int COL_PUSH_WIDTH        = 4;
        public const int COL_RELAY_WIDTH            = 14;

        public const int COL_ZONE_TYPE_CONTROL      = 2;
        public const int COL_PATTERN_CONTROL        = 2;
        public const int COL_ZONE_CONTROL           = 2;
        public const int COL_OBJECT_CONTROL         = 2;
        public const int COL_RELAY_CONTROL          = 5;
        public const int COL_RECORD_CONTROL         = 3;
        public const int COL_ALARM_INPUT_CONDITION_CONTROL = 2;
        public const int COL_EMAIL_CONTROL       = 3;
        public const int COL_CMS_CONTROL         = 3;
        public const int COL_PUSH_CONTROL        = 3;
        public const int COL_MIN_PRESENCE_CONTROL   = 2;
        public const int COL_MAX_OCCURRENCE_CONTROL = 2;

        public const int COL_ZONE_TYPE_ALIGNMENT    = 0;
        public const int COL_PATTERN_ALIGNMENT      = 0;
        public const int COL_ZONE_ALIGNMENT         = 0;
        public const int COL_OBJECT_ALIGNMENT       = 0;
        public const int COL_RELAY_ALIGNMENT        = 0;
        public const int COL_RECORD_ALIGNMENT       = 1;
        public const int COL_ALARM_INPUT_CONDITION_ALIGNMENT = 0;
        public const int COL_EMAIL_ALIGNMENT        = 1;
        public const int COL_CMS_ALIGNMENT          = 1;
        public const int COL_PUSH_ALIGNMENT         = 1;
        public const int COL_MIN_PRESENCE_ALIGNMENT = 0;
        public const int COL_MAX_OCCURRENCE_ALIGNMENT= 0;
    }

    /***********************************************************
     *  AlarmInputViewCtrl
     * ********************************************************/
    public class aivc
    {
        /// <summary>
        /// The indices run 0 to 9 with no gaps. The widths in this class are on a much larger scale
        /// than those in aofc and aovc.
        /// </summary>
        public const int COL_COUNT             = 10;
        public const int COL_DESC1             = 0;
        public const int COL_DESC2             = 1;
        public const int COL_TRIGGER           = 2;
        public const int COL_RECORD            = 3;
        public const int COL_EMAIL             = 4;
        public const int COL_CMS               = 5;
        public const int COL_PUSH              = 6;
        public const int COL_ACTION               = 7;
        public const int COL_PARAM_PRESET     = 8;
        public const int COL_PARAM_PROFILE     = 9;
        
        public const int COL_DESC1_WIDTH       = 210;
        public const int COL_DESC2_WIDTH       = 150;
        /// <summary>
        /// The trigger column is given a width of 0, unlike every other column in this table.
        /// </summary>
        public const int COL_TRIGGER_WIDTH     = 0;
        public const int COL_RECORD_WIDTH      = 38;
        public const int COL_EMAIL_WIDTH       = 38;
        public const int COL_CMS_WIDTH         = 38;
        public const int COL_PUSH_WIDTH        = 38;
        public const int COL_ACTION_WIDTH      = 148;
        public const int COL_PARAM_PRESET_WIDTH = 200;
        public const int COL_PARAM_PROFILE_WIDTH = 200;

        public const int COL_DESC1_CONTROL     = 0;
        public const int COL_DESC2_CONTROL     = 0;
        public const int COL_TRIGGER_CONTROL   = 0;
        public const int COL_RECORD_CONTROL    = 3;
        public const int COL_EMAIL_CONTROL     = 3;
        public const int COL_CMS_CONTROL       = 3;
        public const int COL_PUSH_CONTROL      = 3;
        public const int COL_ACTION_CONTROL       = 2;
        public const int COL_PARAM_PRESET_CONTROL    = 2;
        public const int COL_PARAM_PROFILE_CONTROL    = 2;

        public const int COL_DESC1_ALIGNMENT   = 0;
        public const int COL_DESC2_ALIGNMENT   = 0;
        public const int COL_TRIGGER_ALIGNMENT = 0;
        public const int COL_RECORD_ALIGNMENT  = 1;
        public const int COL_EMAIL_ALIGNMENT   = 1;
        public const int COL_CMS_ALIGNMENT     = 1;
        public const int COL_PUSH_ALIGNMENT    = 1;
        public const int COL_ACTION_ALIGNMENT     = 0;
        public const int COL_PARAM_PRESET_ALIGNMENT     = 0;
        public const int COL_PARAM_PROFILE_ALIGNMENT    = 0;
    }

    /************************************************************************
     *  Alarm tools
     * **********************************************************************/
    public class AlarmTools
    {
        /// <summary>
        /// Both ref outputs are always overwritten, so the values a caller passes in are ignored.
        /// nAdvantechModel is read only for Advantech, and nModel only for device kinds not tested
        /// by name.
        /// </summary>
        public static void GetAlarmDeviceIOCount(EAlarmDevice nAlarmDevice, EBoxDVxxModel nModel, EAdvantechModel nAdvantechModel, ref int nInputCount, ref int nOutputCount)
        {
            nInputCount         = 16;
            nOutputCount        = 16;

            // None, the three G-Fence kinds and Maxibus all give 0 inputs and 0 outputs. Callers
            // that size pin arrays from these counts get empty arrays for them.
            if(nAlarmDevice == EAlarmDevice.None)
            {
                nInputCount     = 0;
                nOutputCount    = 0;
            }
            else if(nAlarmDevice == EAlarmDevice.ProvideoGpio)
            {
                nInputCount     = 8;
                nOutputCount    = 8;
            }
            else if(nAlarmDevice == EAlarmDevice.Onvif)
            {
                nInputCount     = 2;
                nOutputCount    = 2;
            }
            else if(nAlarmDevice == EAlarmDevice.Advantech)
            {
                // Any Advantech model not listed below keeps this 6/6 fallback.
                nInputCount     = 6;
                nOutputCount    = 6;

                if(nAdvantechModel == EAdvantechModel.Adam6060)
                {
                    nInputCount = 6;
                    nOutputCount= 6;
                }
                else if(nAdvantechModel == EAdvantechModel.Adam6266)
                {
                    nInputCount = 4;
                    nOutputCount= 4;
                }
                else if(nAdvantechModel == EAdvantechModel.Adam6050)
                {
                    // This is the one case where inputs and outputs differ: Adam6050 gives 12
                    // inputs and 6 outputs.
                    nInputCount = 12;
                    nOutputCount= 6;
                }
            }
            else if(nAlarmDevice == EAlarmDevice.GFence600)
            {
                nInputCount     = 0;
                nOutputCount    = 0;
            }
            else if(nAlarmDevice == EAlarmDevice.GFence600Z)
            {
                nInputCount     = 0;
                nOutputCount    = 0;
            }
            else if(nAlarmDevice == EAlarmDevice.GFence2400)
            {
                nInputCount     = 0;
                nOutputCount    = 0;
            }
            else if(nAlarmDevice == EAlarmDevice.Maxibus)
            {
                nInputCount     = 0;
                nOutputCount    = 0;
            }
            else
            {
                // Every device kind not tested above ends up here, so a newly added kind gets DV
                // board counts unless a branch is added for it, both here and in
                // GetAlarmDeviceName.
                nInputCount     = 16;
                nOutputCount    = 16;

                if(nModel == EBoxDVxxModel.DV7608)
                {
                    nInputCount = 8;
                    nOutputCount= 8;
                }
                else if(nModel == EBoxDVxxModel.DV7609)
                {
                    // DV7609 gives 8 inputs and 4 outputs. Any model not listed stays at 16/16, so
                    // for example an unknown model with any unnamed device kind reports 16 and 16.
                    nInputCount = 8;
                    nOutputCount= 4;
                }
                else if(nModel == EBoxDVxxModel.DV7616)
                {
                    nInputCount = 16;
                    nOutputCount= 16;
                }
            }
        }

        /// <summary>
        /// Each device kind is tested in turn and returns at the first match. Kinds not tested fall
        /// through to the DV board model, the same grouping used by GetAlarmDeviceIOCount.
        /// </summary>
        public static string GetAlarmDeviceName(EAlarmDevice nAlarmDevice, EBoxDVxxModel nModel, EAdvantechModel nAdvantechModel)
        {
            if(nAlarmDevice == EAlarmDevice.None)
                return "None";

            if(nAlarmDevice == EAlarmDevice.ProvideoGpio)
                return "Provideo GPIO";

            if(nAlarmDevice == EAlarmDevice.Onvif)
                return "ONVIF";

            // Unlisted Advantech models return the generic "Advantech" name rather than falling
            // through to the DV board model check.
            if(nAlarmDevice == EAlarmDevice.Advantech)
            {
                if(nAdvantechModel == EAdvantechModel.Adam6060)
                    return "Adam-6060";
                else if(nAdvantechModel == EAdvantechModel.Adam6266)
                    return "Adam-6266";
                else if(nAdvantechModel == EAdvantechModel.Adam6050)
                    return "Adam-6050";
                return "Advantech";
            }
            
            if(nAlarmDevice == EAlarmDevice.Maxibus)
                return "Maxibus";

            if(nAlarmDevice == EAlarmDevice.GFence600)
                return "G-Fence 600";
                
            if(nAlarmDevice == EAlarmDevice.GFence600Z)
                return "G-Fence 600Z";

            if(nAlarmDevice == EAlarmDevice.GFence2400)
                return "G-Fence 2400";
            
            // Reached for any device kind not tested above, so the name then depends only on
            // nModel.
            if(nModel == EBoxDVxxModel.DV7608)
                return "DV7608";
            else if(nModel == EBoxDVxxModel.DV7609)
                return "DV7609";
            else if(nModel == EBoxDVxxModel.DV7616)
                return "DV7616";
            
            // Unlisted DV models get this generic name, while GetAlarmDeviceIOCount gives them 16
            // inputs and 16 outputs.
            return "DV76XX";
        }

        /// <summary>
        /// Both ref outputs are always overwritten. Outputs are always NormallyOpen, and inputs are
        /// NormallyOpen for every device kind except Advantech.
        /// </summary>
        public static void GetAlarmDeviceDefaultTypes(EAlarmDevice nAlarmDevice, EBoxDVxxModel nModel, EAdvantechModel nAdvantechModel, ref EAlarmType nInputType, ref EAlarmType nOutputType)
        {
            nInputType = EAlarmType.NormallyOpen;
            nOutputType = EAlarmType.NormallyOpen;

            // Only the device kind matters here, so every Advantech model, listed or not, gets
            // NormallyClose inputs.
            if(nAlarmDevice == EAlarmDevice.Advantech)
                nInputType = EAlarmType.NormallyClose;
        }
    }

}
