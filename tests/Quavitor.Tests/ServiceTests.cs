extern alias LotteryService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Quavitor.Bases;
using Quavitor.Safes;
using Quavitor.Safes.Quavitors;
using LotteryLoading;
using Scheduling;
using Xunit;
using LotteryServer = LotteryService::LotteryService.LotteryServer;

namespace Quavitor.Tests
{
    public class ServiceTests : IDisposable
    {
        static readonly string DrawsFile = Path.Combine(AppContext.BaseDirectory, "draws-11x5.txt");
        /// <summary>
        /// Each test gets a new server on a free port, serving the draws file; the constructor
        /// starts it and Dispose stops it.
        /// </summary>
        readonly LotteryServer server = new LotteryServer(FreePort(), DrawsFile);

        public ServiceTests()
        {
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        [Fact]
        public void UpDateUpFileWritesThePackFiles()
        {
            string written = Path.Combine(AppContext.BaseDirectory, "pack-002.txt");
            // The file is deleted first, so the assert below proves this run wrote it.
            File.Delete(written);
            string url;
            using (ServePack(out url, "pack-002.txt"))
            {
                Assert.True(new Base().UpDateUpFile(url));
            }
            // ServePack fills each file with its own name.
            Assert.Equal("pack-002.txt", File.ReadAllText(written));
        }

        [Fact]
        public void LoaderPutsTheDrawsInIssueOrderAndRaisesCompletion()
        {
            App.QuavitorPathProject.SerAddress = server.Address;
            App.AppCoreProject.LotteryType = ELotteryType.gd11x5;
            var done = new TaskCompletionSource<bool>();
            var loader = new LotteryLoader(false, "");
            // An error tip ends the wait with false, so a failed load fails at once instead of
            // after the timeout.
            loader.SetMessageHandler((tip, serError) => { if (serError) done.TrySetResult(false); });
            loader.SetLoadCompleted((sender, e) => done.TrySetResult(true));
            // A background thread, so a load that never finishes cannot keep the test process
            // alive past the bounded wait.
            new Thread(loader.Start) { IsBackground = true }.Start();

            Assert.True(done.Task.Wait(30000) && done.Task.Result);
            // The expected order is the file's issues sorted; issues of equal length sort as
            // numbers.
            Assert.Equal(File.ReadAllLines(DrawsFile).Select(l => l.Split(';')[0]).OrderBy(i => i),
                App.AppCoreProject.LotteryData.Select(d => d.LottIssue));
        }

        [Fact]
        public void LoaderGivesUpWithTheErrorAfterThreeTries()
        {
            // A service that is down: every request ends in an error, and the loader counts its tries.
            int requests = 0;
            var down = new HttpListener();
            App.QuavitorPathProject.SerAddress = "http://127.0.0.1:" + FreePort() + "/";
            down.Prefixes.Add(App.QuavitorPathProject.SerAddress);
            down.Start();
            Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = down.GetContext();
                        Interlocked.Increment(ref requests);
                        context.Response.StatusCode = 503;
                        context.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            });
            var tips = new List<KeyValuePair<string, bool>>();
            var done = new TaskCompletionSource<bool>();
            var loader = new LotteryLoader(false, "");
            loader.SetMessageHandler((tip, serError) => { tips.Add(new KeyValuePair<string, bool>(tip, serError)); if (serError) done.TrySetResult(true); });
            loader.SetLoadCompleted((sender, e) => done.TrySetResult(false));
            new Thread(loader.Start) { IsBackground = true }.Start();

            Assert.True(done.Task.Wait(60000) && done.Task.Result);
            down.Stop();
            // Exactly one error tip and three requests: the loader retries twice, then reports
            // once.
            Assert.Single(tips, t => t.Value);
            Assert.Equal(3, requests);
        }

        [Fact]
        public void DataLoaderMergesTheDrawsAfterTheLastIssue()
        {
            App.QuavitorPathProject.SerAddress = server.Address;
            var lines = File.ReadAllLines(DrawsFile);
            var issues = lines.Select(l => l.Split(';')[0]).ToList();
            // All but the last three draws are preloaded, so the loader has to fetch and append
            // just those three.
            App.AppCoreProject.LotteryData = issues.Take(issues.Count - 3).Select(i => new CLottDataItem { LottIssue = i }).ToList();
            var done = new TaskCompletionSource<bool>();
            // The loader stores the draws through the context it is built in (the UI thread's in the
            // program); a plain one runs them inline.
            var testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            var loader = new LotteryDataLoader();
            // The test thread gets its own context back; the loader keeps the plain one it was
            // built under.
            SynchronizationContext.SetSynchronizationContext(testContext);
            // The Refreshed sender carries the outcome as a bool.
            loader.Refreshed += (sender, e) => done.TrySetResult((bool)sender);
            loader.RequestLotteryIndexes();

            Assert.True(done.Task.Wait(30000) && done.Task.Result);
            Assert.Equal(issues, App.AppCoreProject.LotteryData.Select(d => d.LottIssue));
            Assert.Equal(lines.Last().Split(';')[1], string.Join(",", App.AppCoreProject.LotteryData.Last().LottNumb));
        }

        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Port 0 makes the OS pick a free port; the probe is stopped so the caller can bind
            // that port.
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Serves an update pack (gzip + BinaryFormatter ArrayList of ZipFileInfo); each file holds its name.</summary>
        internal static HttpListener ServePack(out string url, params string[] names)
        {
            var files = new ArrayList();
            foreach (string name in names)
                files.Add(new ZipFileInfo { FileName = name, FileBuffer = Encoding.UTF8.GetBytes(name) });
            var pack = new MemoryStream();
            // leaveOpen keeps pack usable after the gzip stream closes, and closing the gzip
            // stream first writes the trailer that ToArray must include.
            using (var zip = new GZipStream(pack, CompressionMode.Compress, true))
                new BinaryFormatter().Serialize(zip, files);
            var listener = new HttpListener();
            url = "http://127.0.0.1:" + FreePort() + "/";
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() =>
            {
                try
                {
                    // Every request gets the whole pack; Stop or Dispose makes GetContext throw,
                    // which ends the loop.
                    while (true)
                    {
                        var context = listener.GetContext();
                        context.Response.OutputStream.Write(pack.ToArray());
                        context.Response.Close();
                    }
                }
                catch (Exception) { } // stopped
            });
            return listener;
        }
    }
}
