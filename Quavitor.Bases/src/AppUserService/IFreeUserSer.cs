namespace Quavitor.Bases.AppUserService
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    [ServiceContract(ConfigurationName = "AppUserService.IFreeUserSer")]
    public interface IFreeUserSer
    {
        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/UserLoadingPack", ReplyAction = "http://tempuri.org/IFreeUserSer/UserLoadingPackResponse")]
        SUserLoadPackBack UserLoadingPack(SLoadInfo loadInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/UserLoadingPack", ReplyAction = "http://tempuri.org/IFreeUserSer/UserLoadingPackResponse")]
        IAsyncResult BeginUserLoadingPack(SLoadInfo loadInfo, AsyncCallback callback, object asyncState);
        SUserLoadPackBack EndUserLoadingPack(IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/FreeUserReport", ReplyAction = "http://tempuri.org/IFreeUserSer/FreeUserReportResponse")]
        SUserState FreeUserReport(SUserInfo userInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/FreeUserReport", ReplyAction = "http://tempuri.org/IFreeUserSer/FreeUserReportResponse")]
        IAsyncResult BeginFreeUserReport(SUserInfo userInfo, AsyncCallback callback, object asyncState);
        SUserState EndFreeUserReport(IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/FreeUserOut", ReplyAction = "http://tempuri.org/IFreeUserSer/FreeUserOutResponse")]
        void FreeUserOut(SUserInfo userInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/FreeUserOut", ReplyAction = "http://tempuri.org/IFreeUserSer/FreeUserOutResponse")]
        IAsyncResult BeginFreeUserOut(SUserInfo userInfo, AsyncCallback callback, object asyncState);
        void EndFreeUserOut(IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndex", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexResponse")]
        List<LotteryData> GetLotteryIndex(SUserInfo userInfo, string startIndexIusse);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndex", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexResponse")]
        IAsyncResult BeginGetLotteryIndex(SUserInfo userInfo, string startIndexIusse, AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryIndex(IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewst", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewstResponse")]
        List<LotteryData> GetLotteryNewst(SUserInfo userInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewst", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewstResponse")]
        IAsyncResult BeginGetLotteryNewst(SUserInfo userInfo, AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryNewst(IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryAll", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryAllResponse")]
        List<LotteryData> GetLotteryAll(SUserInfo userInfo);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryAll", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryAllResponse")]
        IAsyncResult BeginGetLotteryAll(SUserInfo userInfo, AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryAll(IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewest", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewestResponse")]
        LotteryDataCache GetLotteryNewest(SUserInfo userInfo, string topTag);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryNewest", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryNewestResponse")]
        IAsyncResult BeginGetLotteryNewest(SUserInfo userInfo, string topTag, AsyncCallback callback, object asyncState);
        LotteryDataCache EndGetLotteryNewest(IAsyncResult result);

        [OperationContract(Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndexs", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexsResponse")]
        List<LotteryData> GetLotteryIndexs(SUserInfo userInfo, string indexIusse);
        [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/IFreeUserSer/GetLotteryIndexs", ReplyAction = "http://tempuri.org/IFreeUserSer/GetLotteryIndexsResponse")]
        IAsyncResult BeginGetLotteryIndexs(SUserInfo userInfo, string indexIusse, AsyncCallback callback, object asyncState);
        List<LotteryData> EndGetLotteryIndexs(IAsyncResult result);
    }
}
