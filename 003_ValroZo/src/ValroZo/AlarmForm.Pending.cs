/*
 * Members of AlarmForm that the alarm work fills in (the camera's alarm rules between the
 * configuration and the dialog, the pattern button). They are here in the smallest form that
 * compiles and do nothing yet.
 */
namespace ValroZo
{
    using System;

    public partial class AlarmForm
    {
        private void FillGUI()
        {
        }

        private void RefreshFromGUI()
        {
        }

        private void alarmDlg1_ButtonPattern(object sender, EventArgs e)
        {
        }
    }
}
