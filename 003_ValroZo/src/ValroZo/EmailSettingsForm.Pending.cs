/*
 * Members of EmailSettingsForm that the notification settings work fills in (captions, the settings
 * between the record and the dialog, the test button), and the C runtime calls it makes under its
 * own names (strcpy_s, delete, DeleteArray), which reach Module1. They are here in the smallest
 * form that compiles; only the C runtime calls do their work.
 */
namespace ValroZo
{
    using System;

    public partial class EmailSettingsForm
    {
        private void LoadOemSkin()
        {
        }

        private void FillGUI()
        {
        }

        private void RefreshFromGUI()
        {
        }

        private void emailSettingsDlg1_ButtonTest(object sender, EventArgs e)
        {
        }

        private static unsafe void strcpy_s(sbyte* pDst, ulong nSize, sbyte* pSrc)
        {
            Module1.strcpy_s(pDst, nSize, pSrc);
        }

        private static unsafe void delete(void* p, ulong nSize)
        {
            Module1.delete(p, nSize);
        }

        private static unsafe void DeleteArray(void* p)
        {
            Module1.cit(p);
        }
    }
}
