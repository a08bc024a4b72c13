/*
 * Keeps one shared instance of each application component in static properties that create it on
 * first use. Each getter uses the null-coalescing pattern: the first read builds the object and
 * stores it in its private field, and later reads return that stored object. Every caller that
 * goes through, for example, App.PlanProject therefore works on the same instance and sees its
 * state. Constructing an App does not touch these statics; the constructor only runs the partial
 * Inits hook.
 */
using Quavitor.Safes.Quavitors;
using Quavitor.Safes.NarrowBind;
using System.Runtime.CompilerServices;

namespace Quavitor.Safes
{
    /// <summary>
    /// 类 总入口。
    /// </summary>
    public partial class App
    {
        #region === General 常规 ===

        /// <summary>
        /// 应用程序核心
        /// </summary>
        public static AppCore AppCoreProject => appCore ?? (appCore = new AppCore());
        /// <summary>
        /// Backing field for AppCoreProject. It stays null until the property is first read, and it
        /// is filled once at that point.
        /// </summary>
        private static AppCore appCore;

        /// <summary>
        /// 菜单-热冷数字波动（单次热度）
        /// </summary>
        public static MenuColdHeat ColdHeatProject => coldHeat ?? (coldHeat = new MenuColdHeat());
        /// <summary>
        /// Each backing field below follows the same rule as appCore. A component's constructor
        /// runs only when its property is first read, not when the application starts.
        /// </summary>
        private static MenuColdHeat coldHeat;

        /// <summary>
        /// 菜单-出现遗漏统计
        /// </summary>
        public static MenuMissing MissingProject => missing ?? (missing = new MenuMissing());
        private static MenuMissing missing;

        /// <summary>
        /// 菜单-出现走势统计
        /// </summary>
        public static MenuIndexTrend IndexTrendProject => indexTrend ?? (indexTrend = new MenuIndexTrend());
        private static MenuIndexTrend indexTrend;

        /// <summary>
        /// 菜单-指标项统计查询（改指标项）
        /// </summary>
        public static MenuIndexSum IndexSumProject => indexSum ?? (indexSum = new MenuIndexSum());
        private static MenuIndexSum indexSum;

        /// <summary>
        /// 菜单-计划决策
        /// </summary>
        public static MenuPlan PlanProject => plan ?? (plan = new MenuPlan());
        private static MenuPlan plan;

        /// <summary>
        /// 菜单-计划决策测试
        /// </summary>
        public static MenuPlanTest PlanTestProject => planTest ?? (planTest = new MenuPlanTest());
        private static MenuPlanTest planTest;

        /// <summary>
        /// 菜单-组合范围工具
        /// </summary>
        public static MenuNarrowTool NarrowToolProject => narrowTool ?? (narrowTool = new MenuNarrowTool());
        private static MenuNarrowTool narrowTool;

        /// <summary>
        /// 菜单-记录全显示表格
        /// </summary>
        public static MenuAllSee AllSeeProject => allSee ?? (allSee = new MenuAllSee());
        private static MenuAllSee allSee;

        /// <summary>
        /// 菜单-计划搜索
        /// </summary>
        public static PlanSearch PlanSearchProject => planSearch ?? (planSearch = new PlanSearch());
        /// <summary>
        /// PlanSearch and LotteryCalc are stored on the same create-once basis as the menu types,
        /// even though they are not named Menu*.
        /// </summary>
        private static PlanSearch planSearch;

        /// <summary>
        /// 菜单-简易计算（公式等工具）
        /// </summary>
        public static LotteryCalc LotteryCalcProject => lotteryCalc ?? (lotteryCalc = new LotteryCalc());
        private static LotteryCalc lotteryCalc;

        /// <summary>
        /// 帮助数据入口-修炼之路
        /// </summary>
        public static QuavitorPath QuavitorPathProject => quavitorPath ?? (quavitorPath = new QuavitorPath());
        private static QuavitorPath quavitorPath;

        #endregion



        #region === NarrowBind 加密范围 ===

        /// <summary>
        /// 新二范围（加密）
        /// </summary>
        public static NarrowTwo NarrowTwoProject => narrowTwo ?? (narrowTwo = new NarrowTwo());
        /// <summary>
        /// Each of the four range objects is built only on first access to its property, so an
        /// unused range never constructs its instance.
        /// </summary>
        private static NarrowTwo narrowTwo;

        /// <summary>
        /// 新三范围（加密）
        /// </summary>
        public static NarrowThree NarrowThreeProject => narrowThree ?? (narrowThree = new NarrowThree());
        private static NarrowThree narrowThree;

        /// <summary>
        /// 新四范围（加密）
        /// </summary>
        public static NarrowFour NarrowFourProject => narrowFour ?? (narrowFour = new NarrowFour());
        private static NarrowFour narrowFour;

        /// <summary>
        /// 新五范围（加密）
        /// </summary>
        public static NarrowFive NarrowFiveProject => narrowFive ?? (narrowFive = new NarrowFive());
        private static NarrowFive narrowFive;
        #endregion

        /// <summary>
        /// Declared without a body. Under C# partial-method rules, the call in the constructor does
        /// nothing unless a declaration of this partial class supplies an implementation.
        /// </summary>
        partial void Inits();

        /// <summary>
        /// 类的构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public App()
        {
            // This is the constructor's only step. Any per-instance setup must come from the Inits
            // implementation.
            Inits();
        }
    }
}
