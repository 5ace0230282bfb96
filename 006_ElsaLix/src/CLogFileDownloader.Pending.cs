/*
 * The download thread of CLogFileDownloader, which the playback work fills in; here in the
 * smallest form that compiles: the thread ends at once.
 */
internal partial class CLogFileDownloader
{
    protected void DownloadThread(object oParam)
    {
    }
}
