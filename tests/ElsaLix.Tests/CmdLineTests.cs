/*
 * Starts the client with -server, -address, -port and -camera arguments and checks which server
 * entry the login dialog selects and which camera is selected after login. For a server not listed
 * by name, it checks that this run connects to it without rewriting client.ini.
 */
using Xunit;

namespace ElsaLix.Tests
{
    public class CmdLineTests
    {
        [Fact]
        public void TheStationsServerAndCameraAreSelected()
        {
            using (Client c = new Client("-server", "Old recorder"))
            {
                Assert.Equal(1, c.Dlg.GetSelectedServer());
            }
            using (Client c = new Client("-server", "Recorder", "-camera", "3"))
            {
                c.Connect(0);
                // "-camera 3" on the command line gives the 0-based index 2, both in the form's
                // field and in the split window.
                Assert.Equal(2, c.Field<int>("m_nCurrentCamIdx"));
                Assert.Equal(2, c.MainSplit.GetSelectedCamera());
            }
        }

        [Fact]
        public void AServerNotListedByNameIsFoundByItsAddressAndPort()
        {
            using (Client c = new Client("-server", "Warehouse", "-address", "127.0.0.1", "-port", "9394"))
            {
                Assert.Equal(1, c.Dlg.GetSelectedServer());
            }
        }

        [Fact]
        public void AServerNotListedOpensAtItsAddressForThisRun()
        {
            using (Client c = new Client("-server", "Warehouse", "-address", "127.0.0.2", "-port", "9393", "-camera", "3"))
            {
                // The file is read before logging in, so the final comparison proves the
                // connection left client.ini unchanged.
                string sSaved = System.IO.File.ReadAllText(System.IO.Path.Combine(c.m_sDir, "client.ini"));
                // The unlisted address and port are selectable as entry 3 for this run.
                Assert.Equal(3, c.Dlg.GetSelectedServer());
                c.Connect(3);
                Assert.Equal(2, c.MainSplit.GetSelectedCamera());
                Assert.Equal(sSaved, System.IO.File.ReadAllText(System.IO.Path.Combine(c.m_sDir, "client.ini")));
            }
        }
    }
}
