namespace Quavitor.Bases.AppUserService
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Name and Namespace must match the service's contract exactly, because the serializer pairs
    /// types by these and not by the C# class name. Every contract here therefore shares one
    /// namespace.
    /// </summary>
    [DataContract(Name = "SLoadInfo", Namespace = "http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class SLoadInfo
    {
        /// <summary>
        /// Members carry no explicit Name, so the property name is the wire name, and renaming a
        /// property silently drops its value.
        /// </summary>
        [DataMember] public string AppType { get; set; }
    }

    [DataContract(Name = "SUserState", Namespace = "http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class SUserState
    {
        [DataMember] public bool UserState { get; set; }
        [DataMember] public string StateMessage { get; set; }
    }

    [DataContract(Name = "SUserLoadState", Namespace = "http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class SUserLoadState
    {
    }

    [DataContract(Name = "LotteryData", Namespace = "http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class LotteryData
    {
        [DataMember] public string Issue { get; set; }
        /// <summary>
        /// Members are optional by default, so Numbers stays null when the reply omits it.
        /// </summary>
        [DataMember] public List<int> Numbers { get; set; }
        [DataMember] public DateTime OpenTime { get; set; }
    }

    [DataContract(Name = "LotteryDataCache", Namespace = "http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class LotteryDataCache
    {
        [DataMember] public string CacheTag { get; set; }
        [DataMember] public List<LotteryData> CacheData { get; set; }
    }

    //弹窗：WinType 0 帮助，1 网页，2 消息
    [DataContract(Name = "SAppEject", Namespace = "http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class SAppEject
    {
        [DataMember] public int WinType { get; set; }
        [DataMember] public int WinWidth { get; set; }
        [DataMember] public int WinHeight { get; set; }
        [DataMember] public string WinTitle { get; set; }
        [DataMember] public string ContentUri { get; set; }
        [DataMember] public string ContentText { get; set; }
    }

    [DataContract(Name = "SAppUri", Namespace = "http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class SAppUri
    {
        [DataMember] public string UriName { get; set; }
        [DataMember] public string Uri { get; set; }
    }
}
