/*
 * Gathers the program's storage locations: a settable server address, two lookup-backed setting
 * addresses, and a set of file and folder paths. Two base folders are built from a per-user system
 * folder plus the current lottery type. Every other path appends a looked-up suffix to one of
 * these bases: two of them use the documents base and the rest use the application-data base.
 * Nothing is cached, so each read rebuilds the path from the current lottery type. The class also
 * exposes XML key names for the plan-search settings and a lock object.
 */
using System;
using System.IO;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Safes.Quavitors
{
    public class QuavitorPath
    {
        /// <summary>
        /// The server address default is assigned here and can be overwritten through its setter.
        /// The lock object is created per instance, so separate instances do not share it.
        /// </summary>
        public QuavitorPath()
        {
            this.SerAddress = "http://www.service.example/API/3.4.0/AccountAddress";//服务器地址文件
            _QuavitorFileLock = new object();
        }

        //指定配置地址
        public string SerAddress { get; set; }
        //指定设置地址
        public string UpSettingAddress { get { return SafesStrings.Lookup.GetString(0); } }
        /// <summary>
        /// 系统说明数据地址，指到图片存储路径
        /// </summary>
        public string ImgSettingAddress { get { return SafesStrings.Lookup.GetString(122); } }


        /// <summary>
        /// 用户应用数据路径，非共用
        /// </summary>
        public string _ApplicationData
        {
            get
            {
                // ApplicationData is the per-user roaming folder, so the result depends on the
                // account running the program.
                string t1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // The lottery type is read on every access, so changing it moves all derived paths
                // to a different base.
                string t2 = App.AppCoreProject.LotteryType.ToString();
                // The folder and the lottery type are passed as the two format arguments of the
                // looked-up pattern. GetFullPath then turns the result into an absolute,
                // normalized path.
                return Path.GetFullPath(string.Format(SafesStrings.Lookup.GetString(244), t1, t2));
            }
        }
        /// <summary>
        /// 共用数据保存文件夹
        /// </summary>
        public string _MyDocuments
        {
            get
            {
                // Personal maps to the user's documents folder. Because the pattern and lottery
                // type are the same as for the application-data base, the two bases differ only in
                // their root folder.
                string t1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string t2 = App.AppCoreProject.LotteryType.ToString();
                // Derived paths join their suffix to this result by plain string concatenation,
                // not Path.Combine, so no separator is inserted between the base and the suffix.
                // The @ before SafesStrings is an identifier prefix and has no effect on the call.
                return Path.GetFullPath(string.Format(SafesStrings.Lookup.GetString(244), t1, t2));
            }
        }

        /// <summary>
        /// 存储更新压缩包的路径
        /// </summary>
        public string _UpZipPath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(288); } }
        /// <summary>
        /// 广告文件保存路径
        /// </summary>
        public string _AdvFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(324); } }
        /// <summary>
        /// 应用程序文件数据路径，非共用
        /// </summary>
        public string _AppFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(364); } }
        /// <summary>
        /// 窗口设置数据，非共用
        /// </summary>
        public string _WindowRectPath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(388); } }
        /// <summary>
        /// 菜单文件所处路径
        /// </summary>
        public string _MenuFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(414); } }
        /// <summary>
        /// 下注显示界面显示的排序，以及是否显示的数据
        /// </summary>
        public string _QQWinListFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(440); } }
        /// <summary>
        /// 【重庆时时彩】计算器保存路径
        /// </summary>
        public string _LotteryCalcFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(484); } }
        /// <summary>
        /// QQ方案设置下注文件路径
        /// </summary>
        public string _QQSendSetPlanBetFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(530); } }
        /// <summary>
        /// 排队投注通讯信息的路径
        /// </summary>
        public string _PlanBetListFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(578); } }
        /// <summary>
        /// 剩余金额追号保存地址
        /// </summary>
        public string _PlanSearchFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(628); } }
        /// <summary>
        /// QQ方案设置测试文件路径
        /// </summary>
        public string _QQSendSetPlanTestFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(676); } }
        /// <summary>
        /// 时时彩智能投测试文件路径
        /// </summary>
        public string _BonusPlanTestFilePath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(728); } }
        /// <summary>
        /// 下注项目缓存文件夹路径
        /// </summary>
        public string _PlanBetItemFolderPath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(782); } }
        /// <summary>
        /// 测试项目缓存文件夹路径
        /// </summary>
        public string _PlanTestItemFolderPath { get { return this._ApplicationData + @SafesStrings.Lookup.GetString(820); } }
        /// <summary>
        /// 方案测试缓存存储目录
        /// </summary>
        public string _PlanTestCacheFolderPath { get { return this._MyDocuments + @SafesStrings.Lookup.GetString(862); } }
        /// <summary>
        /// 拆分投注的记录保存地址
        /// </summary>
        public string _LottSplitCacheFolderPath { get { return this._MyDocuments + @SafesStrings.Lookup.GetString(884); } }
        /// <summary>
        /// 计划搜索设置文件的 XML 名称（根、元素、属性）
        /// </summary>
        public const string PlanSearchFileRootKey = "root";
        /// <summary>
        /// These names are const, so their values are compiled into every referencing assembly.
        /// Changing one requires rebuilding those callers.
        /// </summary>
        public const string SearchFormulaCountKey = "SearchFormulaCount";
        public const string AnalyIssueCountKey = "AnalyIssueCount";
        public const string OptionValueKey = "optionValue";
        public const string OptionNameKey = "optionName";
        public const string OptionNumberKey = "optionNumber";

        /// <summary>
        /// 计划搜索各条件的元素名
        /// </summary>
        public static class OptionPlanSearchItem
        {
            /// <summary>
            /// Each value spells its own member name, so the element names match these identifiers
            /// exactly, including case.
            /// </summary>
            public const string FullCycle = "FullCycle";
            public const string MaxYesRate = "MaxYesRate";
            public const string ExcessTitle = "ExcessTitle";
            public const string MaxContinuousRightCount = "MaxContinuousRightCount";
            public const string NowContinuousRightCount = "NowContinuousRightCount";
            public const string MaxContinuousErrorCount = "MaxContinuousErrorCount";
            public const string NowContinuousErrorCount = "NowContinuousErrorCount";
        }

        /// <summary>
        /// The lock object is created per instance rather than shared statically. Locking on it
        /// therefore only serializes code that uses the same QuavitorPath object.
        /// </summary>
        public object _QuavitorFileLock;
    }
}
