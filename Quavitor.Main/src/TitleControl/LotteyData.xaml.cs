using Quavitor.Control.QuaviTordow;
using Quavitor.Safes;

namespace Quavitor.Main.TitleControl
{
    /// <summary>
    /// 彩票助手：开奖数据列表
    /// </summary>
    public partial class LotteyData : QuaviTordow
    {
        public LotteyData()
        {
            InitializeComponent();
            // The draw list is replaced on every refresh; the binding follows the shared core.
            this.DataContext = App.AppCoreProject;
        }
    }
}
