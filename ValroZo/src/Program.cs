/*
 * Entry point of the configurator. The client's CConfiguratorLauncher starts it as a child
 * process and reads its exit code as an EErr. Arguments, each "/name=value" or a bare "/flag":
 *
 *   ValroZo.exe /dialog=N /address=A /port=P /user=U /password=W [/camera=C] [/network=T]
 *               [/tunneling=R] [/force] [/wizard] [/health] [/iot] [/owner=H]
 *
 *   dialog    0 wizard, 1 general, 2 zone, 3 preset, 4 tour, 5 alarm, 6 profile, 7 bridge,
 *             8 schedule, 9 system, 10 recording, 11 camera
 *   address, port, user, password   the recorder and the login of the session
 *   camera    the camera the dialog opens on (default 0)
 *   network   ENetworkType, tunneling ERtspTunneling (numbers, default 0)
 *   force     take over a configuration in use without asking; wizard, health, iot: the modes
 *   owner     the window handle (decimal) of the launcher's window that owns the dialog
 *
 * Main opens the form of the dialog number, hands it the connection (SetConnectionInfo) and the
 * camera (SetInitialCamera), shows it and exits with the EErr it returns; when the system dialog
 * answers ERROR_ABORT_CONFIG (its wizard button), the wizard opens next. Missing or bad arguments
 * exit with ERR, an unknown dialog number with ERR_UNSUPPORTED_PROTOCOL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ValroZo.Tests")]

namespace ValroZo
{
    internal static class Program
    {
        [STAThread]
        internal static int Main(string[] sArgs)
        {
            Dictionary<string, string> oArgs = ParseArguments(sArgs);
            int nDialogNo;
            int nPort;
            if (oArgs == null || !int.TryParse(Value(oArgs, "dialog", ""), out nDialogNo) || !int.TryParse(Value(oArgs, "port", ""), out nPort)
                || !oArgs.ContainsKey("address") || !oArgs.ContainsKey("user") || !oArgs.ContainsKey("password"))
            {
                return (int)EErr.ERR;
            }

            EErr eResult = ShowConfigDialog(nDialogNo, oArgs);
            if (eResult == EErr.ERROR_ABORT_CONFIG)
            {
                eResult = ShowConfigDialog(0, oArgs);
            }
            return (int)eResult;
        }

        /// <summary>
        /// "/name=value" and "/name" arguments by lower-case name; null for any other argument.
        /// </summary>
        internal static Dictionary<string, string> ParseArguments(string[] sArgs)
        {
            Dictionary<string, string> oArgs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string sArg in sArgs)
            {
                if (!sArg.StartsWith("/") || sArg.Length < 2)
                {
                    return null;
                }
                int nEqual = sArg.IndexOf('=');
                if (nEqual < 0)
                {
                    oArgs[sArg.Substring(1)] = "";
                }
                else
                {
                    oArgs[sArg.Substring(1, nEqual - 1)] = sArg.Substring(nEqual + 1);
                }
            }
            return oArgs;
        }

        private static string Value(Dictionary<string, string> oArgs, string sName, string sDefault)
        {
            string sValue;
            return oArgs.TryGetValue(sName, out sValue) ? sValue : sDefault;
        }

        private static int Number(Dictionary<string, string> oArgs, string sName)
        {
            int n;
            return int.TryParse(Value(oArgs, sName, "0"), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        /// <summary>
        /// The form of a dialog number; null for an unknown number.
        /// </summary>
        internal static CVstConfigForm CreateForm(int nDialogNo)
        {
            switch (nDialogNo)
            {
                case 0: return new WizardForm();
                case 1: return new GeneralForm();
                case 2: return new ZoneForm();
                case 3: return new PresetForm();
                case 4: return new TourForm();
                case 5: return new AlarmForm();
                case 6: return new ProfileForm();
                case 7: return new BridgeForm();
                case 8: return new ScheduleForm();
                case 9: return new SystemForm();
                case 10: return new RecordingForm();
                case 11: return new CameraForm();
                default: return null;
            }
        }

        /// <summary>
        /// Opens the dialog's form on the connection of the arguments and returns its result.
        /// </summary>
        internal static unsafe EErr ShowConfigDialog(int nDialogNo, Dictionary<string, string> oArgs)
        {
            CVstConfigForm oForm = CreateForm(nDialogNo);
            if (oForm == null)
            {
                return EErr.ERR_UNSUPPORTED_PROTOCOL;
            }
            IntPtr pAddress = Marshal.StringToHGlobalAnsi(Value(oArgs, "address", ""));
            IntPtr pUsername = Marshal.StringToHGlobalAnsi(Value(oArgs, "user", ""));
            IntPtr pPassword = Marshal.StringToHGlobalAnsi(Value(oArgs, "password", ""));
            try
            {
                ENetworkType eNetworkType = (ENetworkType)Number(oArgs, "network");
                ERtspTunneling eRtspTunneling = (ERtspTunneling)Number(oArgs, "tunneling");
                int nPort = Number(oArgs, "port");
                bool bForce = oArgs.ContainsKey("force");
                bool bWizard = oArgs.ContainsKey("wizard");
                bool bHealth = oArgs.ContainsKey("health");
                bool bIot = oArgs.ContainsKey("iot");
                CVstConfigCamForm oCamForm = oForm as CVstConfigCamForm;
                if (oCamForm != null)
                {
                    oCamForm.SetConnectionInfo(eNetworkType, (sbyte*)pAddress, nPort, (sbyte*)pUsername, (sbyte*)pPassword, eRtspTunneling, bForce, bWizard, bHealth, bIot);
                    oCamForm.SetInitialCamera(Number(oArgs, "camera"));
                }
                else
                {
                    oForm.SetConnectionInfo(eNetworkType, (sbyte*)pAddress, nPort, (sbyte*)pUsername, (sbyte*)pPassword, eRtspTunneling, bForce, bWizard, bHealth, bIot);
                }
                long nOwner;
                IWin32Window oOwner = null;
                if (long.TryParse(Value(oArgs, "owner", ""), out nOwner) && nOwner != 0)
                {
                    oOwner = new WindowWrapper((HWND__*)nOwner);
                }
                return oForm.ShowDialog(oOwner);
            }
            finally
            {
                oForm.Dispose();
                Marshal.FreeHGlobal(pAddress);
                Marshal.FreeHGlobal(pUsername);
                Marshal.FreeHGlobal(pPassword);
            }
        }
    }
}
