/*
 * Skin colours and shared enumerations of the controls. The colours are the dark skin the controls
 * are drawn in (background 66,66,66); Highlight is a method because the selection colour may
 * follow the system one.
 */
using System.Drawing;

namespace GalraRoDefines
{
    public static class SkinColor
    {
        public static Color Bkg                     = Color.FromArgb(66, 66, 66);
        public static Color Text                    = Color.FromArgb(255, 255, 255);
        public static Color TextDisabled            = Color.FromArgb(172, 168, 153);
        public static Color TextHint                = Color.FromArgb(128, 128, 128);
        public static Color Underline               = Color.FromArgb(172, 168, 153);
        public static Color UnderlineDisabled       = Color.FromArgb(99, 99, 99);
        public static Color GroupBox                = Color.FromArgb(99, 99, 99);
        public static Color GroupBoxText            = Color.FromArgb(255, 255, 255);
        public static Color GroupBoxTextDisabled    = Color.FromArgb(172, 168, 153);
        public static Color BtnHover                = Color.FromArgb(110, 110, 110);
        public static Color BtnDown                 = Color.FromArgb(49, 106, 197);

        public static Color Highlight()
        {
            return Color.FromArgb(49, 106, 197);
        }
    }

    /// <summary>
    /// Cell types of VstGridCellV01.SetType, from CELL_LABEL to CELL_TEXT_REJECT
    /// </summary>
    public enum VstGridCellType
    {
        CELL_LABEL = 0,
        CELL_TEXT = 1,
        CELL_LIST = 2,
        CELL_CHECK = 3,
        CELL_IMAGE = 4,
        CELL_LIST_CHECK = 5,
        CELL_TEXT_REJECT = 6
    }

    /// <summary>
    /// Icon codes of MsgBox (MsgBoxIcon1 to MsgBoxIcon4)
    /// </summary>
    public enum MessageBoxIcon
    {
        Question = 1,
        Warning = 2,
        Information = 3,
        Error = 4
    }

    /// <summary>
    /// Video protocols of a network device
    /// </summary>
    public enum eMC11SvrCom_DeviceProtocolID
    {
        ePROT_ID_ONVIF = 0,
        ePROT_ID_FILE = 1,
        ePROT_ID_RTSP = 2,
        ePROT_ID_HTTP = 3,
        ePROT_ID_HTTP_PUSH = 4
    }

    /// <summary>
    /// Steps of the setup wizard (WizardDlg m_nStep)
    /// </summary>
    public enum eDialogSubstep
    {
        eSubstepCamTypes = 3,
        eSubstepCamSettings = 4,
        eSubstepCamTolerances = 5
    }

    /// <summary>
    /// Stream choices of a video source
    /// </summary>
    public enum eDialogStream
    {
        eStreamSame = 0
    }
}
