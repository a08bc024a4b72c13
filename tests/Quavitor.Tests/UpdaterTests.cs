using System;
using System.IO;
using Quavitor.Update;
using Quavitor.Update.UpHelpers;
using Xunit;

namespace Quavitor.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void StartUpWritesThePackAndReportsTheOutcome()
        {
            string written = Path.Combine(AppContext.BaseDirectory, "pack-001.txt");
            File.Delete(written);
            string url;
            using (ServiceTests.ServePack(out url, "pack-001.txt"))
            {
                // The pack URL goes in the second slot of _LoadValue.
                App._LoadValue = new[] { "", url, "" };
                var up = new QuavitorUp();
                object ok = null;
                up.UpdateProgress += (sender, e) => { };
                up.UpdateOK += (sender, e) => ok = sender;
                up.StartUp(null);
                // StartUp reports its outcome as the UpdateOK sender, and true is expected once
                // the pack is written.
                Assert.Equal(true, ok);
            }
            Assert.True(File.Exists(written));
        }
    }
}
