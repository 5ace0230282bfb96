/*
 * ServerSetupForm's caption loading, which the setup work fills in; here in the smallest form the
 * form needs to compile, keeping the design-time captions.
 */
namespace ElsaLix
{
    public unsafe partial class ServerSetupForm
    {
        private void LoadOemSkin()
        {
        }
    }
}
