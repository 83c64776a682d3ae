/*
 * Checks Updater's update check, its refusal of a malformed reply and its failed download, and
 * checks the separate UpdateInstaller program. Updater.instance is shared, so each test reads the
 * status left by its own last call.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using YoutubeSplitter;

namespace Tests
{
    [Collection("Stand")]
    public class UpdateTests
    {
        [Fact]
        public void theUpdateCheckFindsTheNewVersion()
        {
            // The status is read right after the call returns, so the check completes before
            // returning.
            Updater.instance.checkForUpdate();
            Assert.Equal("New version !", Updater.instance.status);
            Assert.Equal("1.1.1", Updater.instance.newVersionString);
            Assert.Equal("Version 1.1.1 of the stand-in update host.", Updater.instance.newVersionChangelog);
        }

        [Fact]
        public void aVersionFileWithoutTheSignIsRefused()
        {
            // The reply has the same shape as the next test's but a different first field, and it
            // ends in the failure status.
            Stand.answering(request => new[] { "HTTP/1.0 200 OK\r\n\r\nOTHER;;999;;9.9.9;;x;;y" }, Updater.instance.checkForUpdate);
            Assert.Equal("Failed to check for updates.", Updater.instance.status);
        }

        [Fact]
        public void aFailedDownloadStartsNoInstaller()
        {
            // The download address points at a file the server lacks, so the download step fails.
            Stand.answering(request => new[] { "HTTP/1.0 200 OK\r\n\r\nCYTALIX;;999;;9.9.9;;http://www.cytalix.example/YTSplitter/missing.bin;;y" },
                Updater.instance.checkForUpdate);
            Updater.instance.startDownloadAndInstallUpdate();
            // The failure is shown in this dialog, and the status is awaited only after the dialog
            // closes.
            Stand.closeDialog("Panic !");
            Stand.until(() => Updater.instance.status == "Failed to download the update.", "the failed download");
        }

        [Fact]
        public void theInstallerMovesUpdateBinOverTheProgram()
        {
            // A fresh folder holds copies, so the installer replaces only these files.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateInstaller.exe"), Path.Combine(folder, "UpdateInstaller.exe"));
            File.WriteAllText(Path.Combine(folder, "YoutubeSplitter.exe"), "old");
            File.WriteAllText(Path.Combine(folder, "update.bin"), "new");
            Process.Start(Path.Combine(folder, "UpdateInstaller.exe")).WaitForExit();
            Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "YoutubeSplitter.exe")));
            // The program file now has update.bin's content and update.bin is gone, so the file
            // was moved over it.
            Assert.False(File.Exists(Path.Combine(folder, "update.bin")));
        }
    }
}
