using System;
using System.IO;

namespace ClientInterface.Tests
{
    /// <summary>
    /// A temporary folder, deleted on Dispose; Skin() lays out a skin there whose caption files
    /// exist but set no key, so every caption takes its English default.
    /// </summary>
    internal sealed class TestFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ci-tests-" + Guid.NewGuid().ToString("N"));

        public TestFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string Skin(params string[] sFiles)
        {
            string sDir = System.IO.Path.Combine(Path, "Captions", "English");
            Directory.CreateDirectory(sDir);
            foreach (string sFile in sFiles)
                File.WriteAllText(System.IO.Path.Combine(sDir, sFile), "[LABELS]\n");
            return Path;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }
}
