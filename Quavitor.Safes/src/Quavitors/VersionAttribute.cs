/*
 * Declares an attribute that carries one string, kept as passed to the constructor and exposed
 * through the read-write Version property. The text is not parsed into a System.Version and its
 * format is not checked.
 */
using System;

namespace Quavitor.Safes.Quavitors
{
    /// <summary>
    /// 版本解析类
    /// </summary>
    public class VersionAttribute : Attribute
    {
        string _remark;
        /// <summary>
        /// 构造定义
        /// </summary>
        /// <param name="remark">备注说明内容</param>
        public VersionAttribute(string remark)
        {
            this._remark = remark;
        }
        /// <summary>
        /// 备注说明内容
        /// </summary>
        public string Version
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }
}
