using System.Collections.Generic;
using Quavitor.Safes;

namespace Quavitor.Format
{
    /// <summary>
    /// 设置文件的读写 (SetingInfo): Get* restores a settings file into the App.*Project state,
    /// Set* saves that state; each returns false where its body reports nothing loaded.
    /// </summary>
    public interface ISetingInfo
    {
        bool GetApp();
        bool SetApp();
        bool GetMenu();
        bool SetMenu();
        bool GetPlan(ref List<PlanItem> planItems, ref int nowPlanItemIndex);
        bool SetPlan();
        bool GetPlanSearch();
        bool SetPlanSearch();
        bool GetQqSendPlanBet();
        bool SetQqSendPlanBet();
        bool GetQqSendPlanTest();
        bool SetQqSendPlanTest();
        bool GetBonusPlanTest();
        bool SetBonusPlanTest();
        bool GetLotteryCalc();
        bool SetLotteryCalc();
        bool GetPlanTestBet(PlanTestItem planTestItem);
        bool SetPlanTestBet(PlanTestItem planTestItem);
        bool EmptySetting();
    }
}
