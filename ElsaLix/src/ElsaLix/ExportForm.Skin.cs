/*
 * ExportForm's captions: those of the export dialog, from Playback.ini under the installed path's
 * Captions folder (English, the client's language).
 */
namespace ElsaLix
{
    public partial class ExportForm
    {
        private const string LANG = "English";

        private unsafe void LoadOemSkin()
        {
            exportDlg1.LoadOemSkin(new string(m_pInstalledPath), LANG);
        }
    }
}
