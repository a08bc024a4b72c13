/*
 * Declares an attribute that carries one string, set by the constructor and read or replaced
 * through the Guid property. The text is kept as passed and is never parsed into a System.Guid.
 */
using System;

namespace Quavitor.Safes.Quavitors
{
    /// <summary>
    /// 注册码解析类
    /// </summary>
    public class GuidAttribute : Attribute
    {
        string _remark;
        /// <summary>
        /// 构造定义
        /// </summary>
        /// <param name="remark">备注说明内容</param>
        public GuidAttribute(string remark)
        {
            this._remark = remark;
        }
        /// <summary>
        /// 备注说明内容
        /// </summary>
        public string Guid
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
