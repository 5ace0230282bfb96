/*
 * The two upgrade sources of SoftwareUpgradeProgressForm, both at the address the client's
 * settings give (client.ini [Options] UpgradeUrl). The upgrade service answers which package holds
 * the version (RequestDownloadUrl: its path on that address and its file name); failing that, the
 * website's download folder holds the package of each version as VwClientSetup<version>.zip. The
 * package downloads while this window shows its progress, and OnDownloadCompleted unpacks it.
 */
using System.Windows.Forms;

namespace ElsaLix
{
    public partial class SoftwareUpgradeProgressForm
    {
        protected string m_sUpgradeUrl = "";

        /// <summary>
        /// Reads the upgrade address; false when there is none.
        /// </summary>
        private unsafe bool LoadUpgradeUrl()
        {
            CConfigClientSystem* pConfig = CConfigClientSystem.Create();
            pConfig->bLoad();
            m_sUpgradeUrl = pConfig->sGetUpgradeUrl().TrimEnd('/');
            CConfigClientSystem.Destroy(pConfig);
            return m_sUpgradeUrl != "";
        }

        protected bool OpenForUpdateViaSolsarenConnect(Form parent, int nVersion)
        {
            if (!LoadUpgradeUrl() || !RequestDownloadUrl(nVersion))
            {
                return false;
            }
            DownloadFile(parent, m_sUpgradeUrl + m_sUriPath + m_sUriFile);
            return true;
        }

        protected bool OpenForUpdateViaVwWebsite(Form parent, int nVersion)
        {
            if (!LoadUpgradeUrl())
            {
                // With no address there is no setup file to fetch.
                SetButtonLabel(m_sBtnClose);
                SetDescToFront("Setup file not available");
                return false;
            }
            DownloadFile(parent, m_sUpgradeUrl + "/downloads/VwClientSetup" + nVersion.ToString() + ".zip");
            return true;
        }
    }
}
