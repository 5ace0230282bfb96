/*
 * ServerSetupForm's captions: ServerSetupDlg reads them from the caption files of the language of
 * the client's settings.
 */
namespace ElsaLix
{
    public unsafe partial class ServerSetupForm
    {
        private void LoadOemSkin()
        {
            CConfigClientSystem* pConfig = CConfigClientSystem.Create();
            pConfig->bLoad();
            string sLang = pConfig->sGetLanguage();
            CConfigClientSystem.Destroy(pConfig);
            UIServerSetupDlg.LoadOemSkin(m_sInstalledPath, sLang);
        }
    }
}
