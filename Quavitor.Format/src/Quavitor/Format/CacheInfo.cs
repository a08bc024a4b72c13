/*
 * ICacheInfo implementation that gives public access to the internal cache helpers. Each method
 * passes its arguments straight to PlanTestCacheFiles or CacheFileReader. It adds no validation or
 * locking of its own, because those helpers already take the shared file lock and turn exceptions
 * into return values.
 */
using System.Collections.Generic;
using Quavitor.Safes;
using Quavitor.Safes.EnumTypes;
using System.Windows;
using PlanTestCache;
using CacheReading;

namespace Quavitor.Format
{
    public class CacheInfo : ICacheInfo
    {
        /// <summary>
        /// 彩票走势图 缓存文件存储
        /// </summary>
        /// <param name="testType">彩票玩法</param>
        /// <param name="resourceData">开奖号码数据</param>
        /// <param name="fileId">文件标识</param>
        /// <returns>文件路径</returns>
        public string SavePlanTestCacheFile(EChoicePlanTestItem testType, List<string> resourceData, string fileId)
        {
            // Returns the written path, or an empty string if writing failed.
            return PlanTestCache.PlanTestCacheFiles.WriteCacheFile(testType, resourceData, fileId);
        }

        /// <summary>
        /// 清空彩票历史缓存
        /// </summary>
        /// <param name="testType">彩票玩法</param>
        /// <returns>是否成功</returns>
        public bool DeletePlanTestCache(EChoicePlanTestItem testType)
        {
            return DeletePlanTestFiles(testType);
        }

        /// <summary>
        /// 读取彩票走势缓存
        /// </summary>
        /// <param name="fileFullName">文件全路径</param>
        /// <returns>数据行</returns>
        public List<string> ReadCacheFile(string fileFullName)
        {
            // A nonexistent path or a read error gives an empty list rather than an exception.
            return CacheReading.CacheFileReader.ReadCacheLines(fileFullName);
        }

        /// <summary>
        /// As a static member, this lets code in the same assembly clear a test type's cache
        /// without a CacheInfo instance.
        /// </summary>
        internal static bool DeletePlanTestFiles(Quavitor.Safes.EnumTypes.EChoicePlanTestItem testType)
        {
            return PlanTestCache.PlanTestCacheFiles.DeleteCacheFile(testType);
        }
    }
}
