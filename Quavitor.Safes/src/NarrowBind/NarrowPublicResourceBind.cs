using System;
using Quavitor.Safes.EnumTypes;

namespace Quavitor.Safes.NarrowBind
{
    /// <summary>
    /// 范围工具共用的资源：六个大底号码、两个大底集合与集合处理方式
    /// </summary>
    public class NarrowPublicResourceBind
    {
        /// <summary>
        /// 集合处理方式变更（范围页据此重新取号）
        /// </summary>
        public event EventHandler ResourceHandleEvent;

        /// <summary>
        /// Six single resources and two sets, all null until assigned.
        /// </summary>
        public NarrowResourceNumItem DaDiHaoMa1 { get; set; }
        public NarrowResourceNumItem DaDiHaoMa2 { get; set; }
        public NarrowResourceNumItem DaDiHaoMa3 { get; set; }
        public NarrowResourceNumItem DaDiHaoMa4 { get; set; }
        public NarrowResourceNumItem DaDiHaoMa5 { get; set; }
        public NarrowResourceNumItem DaDiHaoMa6 { get; set; }
        public NarrowResourceNumItem DaDiJiHe1 { get; set; }
        public NarrowResourceNumItem DaDiJiHe2 { get; set; }

        /// <summary>
        /// Read by the resource-handle panel's bindings (one way).
        /// </summary>
        public bool ExistsIObjectConnectObjA { get; set; }
        public bool ExistsIObjectConnectObjB { get; set; }
        public bool ExistsIObjectTreeObjA { get; set; }
        public bool ExistsIObjectTreeObjB { get; set; }

        private ENarrowResourceHandleType p_ResourceHandle;
        /// <summary>
        /// 集合处理方式；每次赋值都引发 ResourceHandleEvent
        /// </summary>
        public ENarrowResourceHandleType ResourceHandle
        {
            get { return p_ResourceHandle; }
            // The EventArgs carry nothing, so handlers read the new ResourceHandle from the
            // sender, which is this object.
            set
            {
                // The field is set before the event is raised, so handlers see the new value.
                p_ResourceHandle = value;
                if (ResourceHandleEvent != null)
                    ResourceHandleEvent(this, new EventArgs());
            }
        }
    }
}
