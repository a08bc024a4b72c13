/*
 * Defines three custom attributes that each hold one string. The constructor stores the string in
 * a private field, and a read-write property named after the attribute returns it or replaces it.
 * No attribute declares AttributeUsage, so the language defaults apply to all three: any target,
 * one use per target, inherited by derived members.
 */
using System;

namespace Quavitor.Safes.EnumTypes
{
    /// <summary>
    /// 数值解析类
    /// </summary>
    public class TipMessageAttribute : Attribute
    {
        /// <summary>
        /// Holds the constructor argument exactly as given. Null or empty text is stored without
        /// any check.
        /// </summary>
        string _remark;
        /// <summary>
        /// 构造定义
        /// </summary>
        /// <param name="remark">备注说明内容</param>
        public TipMessageAttribute(string remark)
        {
            this._remark = remark;
        }
        /// <summary>
        /// 备注说明内容
        /// </summary>
        public string TipMessage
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
    /// <summary>
    /// 数值解析类
    /// </summary>
    public class AnalyPositionAttribute : Attribute
    {
        /// <summary>
        /// Follows the same one-field pattern as TipMessageAttribute. The text is neither validated
        /// nor transformed on the way in or out.
        /// </summary>
        string _remark;
        /// <summary>
        /// 构造定义
        /// </summary>
        /// <param name="remark">备注说明内容</param>
        public AnalyPositionAttribute(string remark)
        {
            this._remark = remark;
        }
        /// <summary>
        /// 备注说明内容
        /// </summary>
        public string AnalyPosition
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
    /// <summary>
    /// 数值解析类
    /// </summary>
    public class AnalyDefaultSetUpAttribute : Attribute
    {
        /// <summary>
        /// Like the other two, this attribute is only a string holder. The property setter can
        /// change the value after construction.
        /// </summary>
        string _remark;
        /// <summary>
        /// 构造定义
        /// </summary>
        /// <param name="remark">备注说明内容</param>
        public AnalyDefaultSetUpAttribute(string remark)
        {
            this._remark = remark;
        }
        /// <summary>
        /// 备注说明内容
        /// </summary>
        public string AnalyDefaultSetUp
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
