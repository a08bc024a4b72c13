/*
 * Loads lottery data at startup. Start may launch an external updater process and exit; otherwise
 * it refreshes configuration and calls LoadPack, which sends an asynchronous service request.
 * OnUserLoadingPackCompleted stores the user info and the sorted draw records in the shared
 * App.AppCoreProject, then raises the completion handler. Failed or short responses call LoadPack
 * again, and retryCount caps the attempts at three. Set both handlers before calling Start,
 * because they are invoked without null checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Quavitor.Bases;
using Quavitor.Bases.AppUserService;
using Quavitor.Safes;

namespace LotteryLoading
{
    internal class LotteryLoader
    {
        private MessageHandler messageHandler;
        private EventHandler loadCompleted;
        private bool checkUpdate;
        private string launchArgument;
        /// <summary>
        /// Counts LoadPack calls for the whole life of the loader and is never reset, so one loader
        /// allows three requests in total.
        /// </summary>
        private int retryCount;

        public LotteryLoader(bool checkForUpdate, string argument)
        {
            Bootstrap.Initializer.Warmup();
            checkUpdate = checkForUpdate;
            launchArgument = argument;
        }

        internal void SetMessageHandler(MessageHandler handler)
        {
            messageHandler = handler;
        }

        internal void SetLoadCompleted(EventHandler handler)
        {
            loadCompleted = handler;
        }

        internal void Start(object state)
        {
            if (checkUpdate)
            {
                string latestVersion = new LotteryVersionChecker.LotteryVersionReader().GetLatestVersion();
                string updaterPath = AppDomain.CurrentDomain.BaseDirectory + ResourceStrings.Lookup.GetString(0);
                // The updater runs only when a version string came back and the updater file
                // exists; in every other case loading continues here.
                if (!string.IsNullOrEmpty(latestVersion) && File.Exists(updaterPath))
                {
                    messageHandler(ResourceStrings.Lookup.GetString(40), false);
                    string targetPath = AppDomain.CurrentDomain.BaseDirectory + ResourceStrings.Lookup.GetString(76);
                    Thread.Sleep(1000);
                    string arguments = string.Format(ResourceStrings.Lookup.GetString(110), launchArgument, latestVersion, targetPath);
                    Process.Start(updaterPath, arguments);
                    // Ends this process right after launching the updater, so no data is loaded in
                    // this run.
                    Environment.Exit(0);
                    return;
                }
            }

            messageHandler(ResourceStrings.Lookup.GetString(140), false);
            new ErrorReporting.ConfigUpdater().DownloadUpdates();
            LoadPack();
        }

        private void LoadPack()
        {
            // The count rises before the check, so calls one to three go ahead. The fourth reports
            // failure with serError true and stops without raising loadCompleted.
            retryCount++;
            if (retryCount > 3)
            {
                messageHandler(ResourceStrings.Lookup.GetString(162), true);
                return;
            }

            IBase service = new Base();
            FreeUserSerClient client = service.GetClientSer(App.QuavitorPathProject.SerAddress);
            // Each attempt subscribes on a new client, and the completed handler unsubscribes
            // itself from the client that raised it.
            client.UserLoadingPackCompleted += new EventHandler<UserLoadingPackCompletedEventArgs>(OnUserLoadingPackCompleted);
            SLoadInfo info = new SLoadInfo();
            info.AppType = App.AppCoreProject.LotteryType.ToString();
            client.UserLoadingPackAsync(info);
        }

        private void OnUserLoadingPackCompleted(object sender, UserLoadingPackCompletedEventArgs e)
        {
            ((FreeUserSerClient)sender).UserLoadingPackCompleted -= new EventHandler<UserLoadingPackCompletedEventArgs>(OnUserLoadingPackCompleted);

            // Errors wait half a second and then retry, and each retry counts toward the limit.
            if (e.Error != null)
            {
                Thread.Sleep(500);
                LoadPack();
                return;
            }

            SUserLoadPackBack result = e.Result;
            AppCore appCore = App.AppCoreProject;
            appCore.UserInfo = result.UserInfo;
            appCore.AppUris = result.AppUri;
            appCore.AppEjects = result.AppEject;

            // User info, URIs and ejects are already stored, so a short response still overwrites
            // them. Fewer than 100 records triggers a retry.
            if (result.LotteryDatas.Count < 100)
            {
                Thread.Sleep(500);
                LoadPack();
                return;
            }

            // Records are sorted by Issue with its default ordering, so issues 3, 1, 2 become 1,
            // 2, 3, and each is then copied into a CLottDataItem.
            List<LotteryData> ordered = result.LotteryDatas.OrderBy(d => d.Issue).ToList();
            List<CLottDataItem> items = new List<CLottDataItem>();
            for (int i = 0; i < ordered.Count(); i++)
            {
                CLottDataItem item = new CLottDataItem();
                item.LottIssue = ordered[i].Issue;
                item.LottNumb = ordered[i].Numbers;
                item.OpenTime = ordered[i].OpenTime;
                items.Add(item);
            }

            appCore.LotteryData = items;
            // Raised with a null sender, and reached only when at least 100 records arrived.
            loadCompleted(null, new EventArgs());
        }

        /// <summary>
        /// serError is true only for the final failure message; status messages pass false.
        /// </summary>
        internal delegate void MessageHandler(string tip, bool serError);
    }
}
