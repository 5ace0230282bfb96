/*
 * ExportForm's caption loading, which the playback work fills in; here in the smallest form the
 * form needs to compile, keeping the design-time captions.
 */
namespace ElsaLix
{
    public partial class ExportForm
    {
        private void LoadOemSkin()
        {
        }
    }
}
