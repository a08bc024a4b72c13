/*
 * Decides whether a newer lottery version is available by comparing version attributes in a remote
 * XML settings element against versions reported locally. GetLatestVersion fetches the XML and
 * asks GetLotteryUpdate for the lottery element's value, then asks GetFileUpdate about a second
 * element tied to a file beside the executable. If that file needs updating, the value is passed
 * to UpDateUpFile first, and the lottery value is returned only when that call succeeds. Any
 * exception yields null.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace LotteryVersionChecker
{
    class LotteryVersionReader
    {
        internal string GetLatestVersion()
        {
            try
            {
                Quavitor.Bases.IBase aiw = new Quavitor.Bases.Base();
                var xe = aiw.HttpDownXaml(Quavitor.Safes.App.QuavitorPathProject.UpSettingAddress);
                if (xe == null)
                {
                    return null;
                }
                var et = GetLotteryUpdate(xe.Element(Quavitor.Safes.App.AppCoreProject.LotteryType.ToString()));
                if (string.IsNullOrEmpty(et))
                {
                    return null;
                }
                var eu = GetFileUpdate(xe.Element(ResourceStrings.Lookup.GetString(364)));
                string er = null;
                // With no file update pending, the lottery result is returned directly, whether it
                // is null or not.
                if (string.IsNullOrEmpty(eu))
                {
                    return et;
                }
                else
                {
                    var ep = aiw.UpDateUpFile(eu);
                    // A false result drops the lottery update that was found, so null is returned.
                    if (ep == true)
                    {
                        er = et;
                    }
                }

                return er;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string GetLotteryUpdate(System.Xml.Linq.XElement xe)
        {
            if (xe == null)
            {
                return null;
            }
            var xo = xe.Attribute(ResourceStrings.Lookup.GetString(380));
            var ea = xe.Attribute(ResourceStrings.Lookup.GetString(218));
            if (xo == null || ea == null)
            {
                return null;
            }

            Quavitor.Core.ICore core = new Quavitor.Core.CoreMeth();
            string eq = core.GetLotteryVersion(Quavitor.Safes.App.AppCoreProject.LotteryType);
            // Version.Parse throws on malformed strings, and GetLatestVersion's catch turns that
            // into null. Only a strictly greater remote version counts, so 1.2.1 against 1.2.0
            // passes and 1.2.0 against 1.2.0 does not.
            if (Version.Parse(xo.Value).CompareTo(Version.Parse(eq)) > 0)
            {
                return ea.Value;
            }

            return null;
        }

        private string GetFileUpdate(System.Xml.Linq.XElement xe)
        {
            if (xe == null)
            {
                return null;
            }
            var xo = xe.Attribute(ResourceStrings.Lookup.GetString(380));
            var ea = xe.Attribute(ResourceStrings.Lookup.GetString(218));
            if (xo == null || ea == null)
            {
                return null;
            }

            var vfile = AppDomain.CurrentDomain.BaseDirectory + ResourceStrings.Lookup.GetString(398);
            // A missing local file is treated as outdated, so its update value is returned without
            // any version check.
            if (!File.Exists(vfile))
            {
                return ea.Value;
            }
            var ef = FileVersionInfo.GetVersionInfo(vfile);
            string eb = ef.FileVersion;
            if (Version.Parse(xo.Value).CompareTo(Version.Parse(eb)) > 0)
            {
                return ea.Value;
            }

            return null;
        }
    }
}
