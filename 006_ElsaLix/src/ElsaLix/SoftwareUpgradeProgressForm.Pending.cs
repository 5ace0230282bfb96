/*
 * The two upgrade sources of SoftwareUpgradeProgressForm, which the software upgrade work fills
 * in; here in the smallest form that compiles: neither offers a package yet.
 */
using System.Windows.Forms;

namespace ElsaLix
{
    public partial class SoftwareUpgradeProgressForm
    {
        protected bool OpenForUpdateViaSolsarenConnect(Form parent, int nVersion)
        {
            return false;
        }

        protected bool OpenForUpdateViaVwWebsite(Form parent, int nVersion)
        {
            return false;
        }
    }
}
