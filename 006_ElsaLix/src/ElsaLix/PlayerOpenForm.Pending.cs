/*
 * Members of PlayerOpenForm that the player work fills in (opening a file, a folder or a network
 * recording). They are here in the smallest form the form needs to compile, and do nothing yet.
 */
using System;

namespace ElsaLix
{
    public partial class PlayerOpenForm
    {
        private void PlayerOpenForm_Load(object sender, EventArgs e)
        {
        }

        private void OpenInternal(bool bAutoOpen)
        {
        }
    }
}
