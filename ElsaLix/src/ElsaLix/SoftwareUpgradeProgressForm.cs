/*
 * Asks an update service where a newer setup package lives, then, once the base download form has
 * fetched that package, unpacks it and passes an executable from it to the download-done event.
 * OpenForUpdate tries two other routes first and shows this form modally only when both return
 * false. RequestDownloadUrl fills m_sUriPath and m_sUriFile from the service reply. Each failure
 * switches the button to its close label and shows a message.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Net;
using System.Linq;
using System.IO.Compression;

namespace ElsaLix
{
    public partial class SoftwareUpgradeProgressForm : FileDownloadProgressForm
    {
        /// <summary>
        /// Path part of the download location, taken from the reply's "urlpath" key and empty until
        /// a reply supplies it.
        /// </summary>
        protected string m_sUriPath;
        protected string m_sUriFile;

        /// <summary>
        /// Both fields start empty so that RequestDownloadUrl's non-empty check shows whether a
        /// reply supplied them. If setup throws, the finally block disposes the base form before
        /// the exception leaves.
        /// </summary>
        public SoftwareUpgradeProgressForm(bool bEmbeddedMode) : base(bEmbeddedMode)
        {
            bool bInitialized = false;
            try {
                m_sUriPath = "";
                m_sUriFile = "";
                bInitialized = true;
            } finally {
                if (!bInitialized)
                    base.Dispose(true);
            }

        }

        /// <summary>
        /// A route that returns true ends the call here.
        /// </summary>
        public void OpenForUpdate(Form parent, int nVersion)
        {
            if(OpenForUpdateViaSolsarenConnect( parent,  nVersion)) return;
            if(OpenForUpdateViaVwWebsite(parent, nVersion)) return;

            ShowDialog(parent);
        }

        /// <summary>
        /// Posts an empty body to CheckUpdate and reads the reply without a JSON parser. Splitting
        /// on commas gives one key/value fragment per piece, so a later fragment with the same key
        /// overwrites an earlier one. The fields are not cleared first, so values from an earlier
        /// call remain. The method returns true only when both values are non-empty.
        /// </summary>
        protected bool RequestDownloadUrl(int nVersion)
        {
            string sJson, sVal;

            try
            {
                WebClient client = new WebClient();
                string request;

                request = m_sUpgradeUrl + "/services/services.php?action=CheckUpdate&productID=YOUR_PRODUCT_ID&requestVersion=" + nVersion.ToString() + "&platform=VW_CLIENT-A";
                string s = client.UploadString(request, "");

                string[] ss = s.Split(',');

                foreach (string sv in ss)
                {
                    sVal = ExtractJsonVal(sv, "urlpath");
                    if (sVal != "")
                        m_sUriPath = sVal;
                    sVal = ExtractJsonVal(sv, "filename");
                    if (sVal != "")
                        m_sUriFile = sVal;
                }


                if (m_sUriPath != "" && m_sUriFile != "")
                    return true;
            }
            catch (Exception ex)
            {
                SetButtonLabel(m_sBtnClose);
                if (ex != null)
                {
                    SetDescToFront(ex.Message);
                }
                return false;
            }

            SetButtonLabel(m_sBtnClose);
            SetDescToFront("Setup file not available");

            return false;
        }

        /// <summary>
        /// Matches the quoted key anywhere in the fragment, then takes the text after the first
        /// colon. It trims trailing whitespace and braces, drops one quote at each end and removes
        /// every backslash. Trace: "filename":"setup.zip"} becomes "setup.zip"} and then setup.zip.
        /// A missing key or a JSON null gives "".
        /// </summary>
        protected string ExtractJsonVal(string sSrc, string sKey)
        {
            string sFind;
            string[] arrToken;


            sFind = "\"" + sKey + "\"";
            if (sSrc.Contains(sFind))
            {
                arrToken = sSrc.Split(new char[] { ':' }, 2);
                if (arrToken.Length == 2)
                {
                    sFind = arrToken[1].TrimEnd().TrimEnd('}');
                    if (sFind.StartsWith("\""))
                        sFind = sFind.Substring(1);
                    if (sFind.EndsWith("\""))
                        sFind = sFind.Substring(0, sFind.Length - 1);

                    sFind = sFind.Replace("\\", "");
                    if (sFind == "null")
                    {
                        GC.KeepAlive(this);
                        return "";
                    }
                    return sFind;
                }
            }


            return "";

        }


        protected override void OnDownloadCompleted(string sTempPath, string sDownloadedFile)
        {
            // The name is appended directly to sTempPath, so sTempPath must end with a separator.
            string sUpgradeFolder = sTempPath + "VwDownloadUpgrade";
            string[] set;

            // Clearing the folder first keeps files from an earlier extraction from colliding with
            // this one. Delete or create errors, such as deleting a folder that does not exist
            // yet, are only written to the console.
            try { Directory.Delete(sUpgradeFolder, true); }
            catch (Exception dirEx) { Console.WriteLine(dirEx.Message); }

            try { Directory.CreateDirectory(sUpgradeFolder); }
            catch (Exception dirEx) { Console.WriteLine(dirEx.Message); }

            try { ZipFile.ExtractToDirectory(sDownloadedFile, sUpgradeFolder); }
            catch (Exception zipEx)
            {
                SetButtonLabel(m_sBtnClose);
                if (zipEx != null)
                {
                    SetDescToFront(zipEx.Message);
                }
                GC.KeepAlive(this);
                return;
            }

            // Only the top level of the folder is searched, and the first name returned is passed
            // on.
            set = Directory.GetFiles(sUpgradeFolder, "*.exe");
            if (set.Length > 0)
            {
                raise_OnDownloadDone(true, set[0]);
                return;
            }

            SetButtonLabel(m_sBtnClose);
            SetDescToFront("Setup file not available");

            return;
        }

        private void ReleaseResources()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block makes base disposal run even if ReleaseResources throws.
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
