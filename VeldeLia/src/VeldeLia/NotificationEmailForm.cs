/*
 * The e-mail settings panel that EmailForm hosts is DialogInterface's EmailSettingsDlg; the station
 * names it NotificationEmailForm.
 */
namespace VeldeLia
{
    public class NotificationEmailForm : DialogInterface.EmailSettingsDlg
    {
    }
}
