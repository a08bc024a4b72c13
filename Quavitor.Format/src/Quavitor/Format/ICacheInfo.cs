using System.Collections.Generic;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Format
{
    /// <summary>
    /// 方案测试缓存文件 (CacheInfo)
    /// </summary>
    public interface ICacheInfo
    {
        string SavePlanTestCacheFile(EChoicePlanTestItem testType, List<string> resourceData, string fileId);

        /// <summary>
        /// Deletion takes only the test type, so it is not tied to one fileId.
        /// </summary>
        bool DeletePlanTestCache(EChoicePlanTestItem testType);

        List<string> ReadCacheFile(string fileFullName);
    }
}
