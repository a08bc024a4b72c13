using System;
using System.IO;
using Quavitor.Update;
using Quavitor.Update.UpHelpers;
using Xunit;

namespace Quavitor.Tests
{
    public class UpdaterTests
    {
        [Theory, InlineData(true), InlineData(false)]
        public void StartUpWritesThePackAndReportsTheOutcome(bool served)
        {
            string written = Path.Combine(AppContext.BaseDirectory, "pack-001.txt");
            File.Delete(written);
            string url = "http://127.0.0.1:" + ServiceTests.FreePort() + "/";
            using (served ? ServiceTests.ServePack(out url, "pack-001.txt") : null)
            {
                App._LoadValue = new[] { "", url, "" };
                var up = new QuavitorUp();
                object ok = null;
                up.UpdateProgress += (sender, e) => { };
                up.UpdateOK += (sender, e) => ok = sender;
                up.StartUp(null);
                Assert.Equal(served, ok);
            }
            Assert.Equal(served, File.Exists(written));
        }
    }
}
