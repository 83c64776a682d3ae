using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
            Updater.instance.checkForUpdate();
            Assert.Equal("New version !", Updater.instance.status);
            Assert.Equal("1.1.1", Updater.instance.newVersionString);
            Assert.Equal("Version 1.1.1 of the stand-in update host.", Updater.instance.newVersionChangelog);
        }

        [Fact]
        public void aVersionFileWithoutTheSignIsRefused()
        {
            TcpListener host = new TcpListener(IPAddress.Loopback, 0);
            host.Start();
            Thread answer = new Thread(() =>
            {
                using (Socket client = host.AcceptSocket())
                {
                    client.Receive(new byte[4096]);
                    client.Send(System.Text.Encoding.ASCII.GetBytes(
                        "HTTP/1.0 200 OK\r\nContent-Length: 23\r\n\r\nOTHER;;999;;9.9.9;;x;;y"));
                }
            });
            answer.Start();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)host.LocalEndpoint).Port);
            try
            {
                Updater.instance.checkForUpdate();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                host.Stop();
            }
            Assert.Equal("Failed to check for updates.", Updater.instance.status);
        }

        [Fact]
        public void theInstallerMovesUpdateBinOverTheProgram()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateInstaller.exe"), Path.Combine(folder, "UpdateInstaller.exe"));
            File.WriteAllText(Path.Combine(folder, "YoutubeSplitter.exe"), "old");
            File.WriteAllText(Path.Combine(folder, "update.bin"), "new");
            Process.Start(Path.Combine(folder, "UpdateInstaller.exe")).WaitForExit();
            Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "YoutubeSplitter.exe")));
            Assert.False(File.Exists(Path.Combine(folder, "update.bin")));
        }
    }
}
