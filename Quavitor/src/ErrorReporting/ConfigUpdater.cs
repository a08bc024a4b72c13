using Quavitor.Bases;
using Quavitor.Safes;

namespace ErrorReporting
{
    internal class ConfigUpdater
    {
        /// <summary>
        /// 下载广告图片包（启动面板和主窗体从中取广告图片）
        /// </summary>
        internal void DownloadUpdates()
        {
            // A new Base is made on each call, and nothing is kept between downloads.
            IBase imageBase = new Base();
            imageBase.HttpDownFile(App.QuavitorPathProject.ImgSettingAddress, App.QuavitorPathProject._AdvFilePath);
        }
    }
}
