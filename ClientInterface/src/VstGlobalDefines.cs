/*
 * Connection states a notification server reports to the server list (passed as int to
 * NotificationPanelServers.SetState).
 */
namespace VstGlobalDefines
{
    public enum ConnectionState
    {
        /// <summary>
        /// The server answered but refused the user name or password.
        /// </summary>
        CS_NOT_AUTHENTICATED
    }
}
