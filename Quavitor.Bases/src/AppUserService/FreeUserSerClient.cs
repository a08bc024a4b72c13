namespace Quavitor.Bases.AppUserService
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FreeUserSerClient : System.ServiceModel.ClientBase<IFreeUserSer>, IFreeUserSer
    {
        private BeginOperationDelegate onBeginUserLoadingPackDelegate;
        private EndOperationDelegate onEndUserLoadingPackDelegate;
        private System.Threading.SendOrPostCallback onUserLoadingPackCompletedDelegate;
        private BeginOperationDelegate onBeginFreeUserReportDelegate;
        private EndOperationDelegate onEndFreeUserReportDelegate;
        private System.Threading.SendOrPostCallback onFreeUserReportCompletedDelegate;
        private BeginOperationDelegate onBeginFreeUserOutDelegate;
        private EndOperationDelegate onEndFreeUserOutDelegate;
        private System.Threading.SendOrPostCallback onFreeUserOutCompletedDelegate;
        private BeginOperationDelegate onBeginGetLotteryIndexDelegate;
        private EndOperationDelegate onEndGetLotteryIndexDelegate;
        private System.Threading.SendOrPostCallback onGetLotteryIndexCompletedDelegate;
        private BeginOperationDelegate onBeginGetLotteryNewstDelegate;
        private EndOperationDelegate onEndGetLotteryNewstDelegate;
        private System.Threading.SendOrPostCallback onGetLotteryNewstCompletedDelegate;
        private BeginOperationDelegate onBeginGetLotteryAllDelegate;
        private EndOperationDelegate onEndGetLotteryAllDelegate;
        private System.Threading.SendOrPostCallback onGetLotteryAllCompletedDelegate;
        private BeginOperationDelegate onBeginGetLotteryNewestDelegate;
        private EndOperationDelegate onEndGetLotteryNewestDelegate;
        private System.Threading.SendOrPostCallback onGetLotteryNewestCompletedDelegate;
        private BeginOperationDelegate onBeginGetLotteryIndexsDelegate;
        private EndOperationDelegate onEndGetLotteryIndexsDelegate;
        private System.Threading.SendOrPostCallback onGetLotteryIndexsCompletedDelegate;
        public event System.EventHandler<UserLoadingPackCompletedEventArgs> UserLoadingPackCompleted;
        public event System.EventHandler<FreeUserReportCompletedEventArgs> FreeUserReportCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> FreeUserOutCompleted;
        public event System.EventHandler<GetLotteryIndexCompletedEventArgs> GetLotteryIndexCompleted;
        public event System.EventHandler<GetLotteryNewstCompletedEventArgs> GetLotteryNewstCompleted;
        public event System.EventHandler<GetLotteryAllCompletedEventArgs> GetLotteryAllCompleted;
        public event System.EventHandler<GetLotteryNewestCompletedEventArgs> GetLotteryNewestCompleted;
        public event System.EventHandler<GetLotteryIndexsCompletedEventArgs> GetLotteryIndexsCompleted;
        public FreeUserSerClient()
        {
        }
        public FreeUserSerClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        public SUserLoadPackBack UserLoadingPack(SLoadInfo loadInfo)
        {
            return base.Channel.UserLoadingPack(loadInfo);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUserLoadingPack(SLoadInfo loadInfo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUserLoadingPack(loadInfo, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SUserLoadPackBack EndUserLoadingPack(System.IAsyncResult result)
        {
            return base.Channel.EndUserLoadingPack(result);
        }
        private System.IAsyncResult OnBeginUserLoadingPack(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SLoadInfo loadInfo = ((SLoadInfo)(inValues[0]));
            return this.BeginUserLoadingPack(loadInfo, callback, asyncState);
        }
        private object[] OnEndUserLoadingPack(System.IAsyncResult result)
        {
            SUserLoadPackBack retVal = this.EndUserLoadingPack(result);
            return new object[] {
                    retVal};
        }
        private void OnUserLoadingPackCompleted(object state)
        {
            if ((this.UserLoadingPackCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UserLoadingPackCompleted(this, new UserLoadingPackCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void UserLoadingPackAsync(SLoadInfo loadInfo)
        {
            this.UserLoadingPackAsync(loadInfo, null);
        }
        public void UserLoadingPackAsync(SLoadInfo loadInfo, object userState)
        {
            if ((this.onBeginUserLoadingPackDelegate == null))
            {
                this.onBeginUserLoadingPackDelegate = new BeginOperationDelegate(this.OnBeginUserLoadingPack);
            }
            if ((this.onEndUserLoadingPackDelegate == null))
            {
                this.onEndUserLoadingPackDelegate = new EndOperationDelegate(this.OnEndUserLoadingPack);
            }
            if ((this.onUserLoadingPackCompletedDelegate == null))
            {
                this.onUserLoadingPackCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUserLoadingPackCompleted);
            }
            base.InvokeAsync(this.onBeginUserLoadingPackDelegate, new object[] {
                        loadInfo}, this.onEndUserLoadingPackDelegate, this.onUserLoadingPackCompletedDelegate, userState);
        }
        public SUserState FreeUserReport(SUserInfo userInfo)
        {
            return base.Channel.FreeUserReport(userInfo);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFreeUserReport(SUserInfo userInfo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginFreeUserReport(userInfo, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SUserState EndFreeUserReport(System.IAsyncResult result)
        {
            return base.Channel.EndFreeUserReport(result);
        }
        private System.IAsyncResult OnBeginFreeUserReport(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SUserInfo userInfo = ((SUserInfo)(inValues[0]));
            return this.BeginFreeUserReport(userInfo, callback, asyncState);
        }
        private object[] OnEndFreeUserReport(System.IAsyncResult result)
        {
            SUserState retVal = this.EndFreeUserReport(result);
            return new object[] {
                    retVal};
        }
        private void OnFreeUserReportCompleted(object state)
        {
            if ((this.FreeUserReportCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FreeUserReportCompleted(this, new FreeUserReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void FreeUserReportAsync(SUserInfo userInfo)
        {
            this.FreeUserReportAsync(userInfo, null);
        }
        public void FreeUserReportAsync(SUserInfo userInfo, object userState)
        {
            if ((this.onBeginFreeUserReportDelegate == null))
            {
                this.onBeginFreeUserReportDelegate = new BeginOperationDelegate(this.OnBeginFreeUserReport);
            }
            if ((this.onEndFreeUserReportDelegate == null))
            {
                this.onEndFreeUserReportDelegate = new EndOperationDelegate(this.OnEndFreeUserReport);
            }
            if ((this.onFreeUserReportCompletedDelegate == null))
            {
                this.onFreeUserReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFreeUserReportCompleted);
            }
            base.InvokeAsync(this.onBeginFreeUserReportDelegate, new object[] {
                        userInfo}, this.onEndFreeUserReportDelegate, this.onFreeUserReportCompletedDelegate, userState);
        }
        public void FreeUserOut(SUserInfo userInfo)
        {
            base.Channel.FreeUserOut(userInfo);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFreeUserOut(SUserInfo userInfo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginFreeUserOut(userInfo, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public void EndFreeUserOut(System.IAsyncResult result)
        {
            base.Channel.EndFreeUserOut(result);
        }
        private System.IAsyncResult OnBeginFreeUserOut(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SUserInfo userInfo = ((SUserInfo)(inValues[0]));
            return this.BeginFreeUserOut(userInfo, callback, asyncState);
        }
        private object[] OnEndFreeUserOut(System.IAsyncResult result)
        {
            this.EndFreeUserOut(result);
            return null;
        }
        private void OnFreeUserOutCompleted(object state)
        {
            if ((this.FreeUserOutCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FreeUserOutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void FreeUserOutAsync(SUserInfo userInfo)
        {
            this.FreeUserOutAsync(userInfo, null);
        }
        public void FreeUserOutAsync(SUserInfo userInfo, object userState)
        {
            if ((this.onBeginFreeUserOutDelegate == null))
            {
                this.onBeginFreeUserOutDelegate = new BeginOperationDelegate(this.OnBeginFreeUserOut);
            }
            if ((this.onEndFreeUserOutDelegate == null))
            {
                this.onEndFreeUserOutDelegate = new EndOperationDelegate(this.OnEndFreeUserOut);
            }
            if ((this.onFreeUserOutCompletedDelegate == null))
            {
                this.onFreeUserOutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFreeUserOutCompleted);
            }
            base.InvokeAsync(this.onBeginFreeUserOutDelegate, new object[] {
                        userInfo}, this.onEndFreeUserOutDelegate, this.onFreeUserOutCompletedDelegate, userState);
        }
        public System.Collections.Generic.List<LotteryData> GetLotteryIndex(SUserInfo userInfo, string startIndexIusse)
        {
            return base.Channel.GetLotteryIndex(userInfo, startIndexIusse);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLotteryIndex(SUserInfo userInfo, string startIndexIusse, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetLotteryIndex(userInfo, startIndexIusse, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<LotteryData> EndGetLotteryIndex(System.IAsyncResult result)
        {
            return base.Channel.EndGetLotteryIndex(result);
        }
        private System.IAsyncResult OnBeginGetLotteryIndex(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SUserInfo userInfo = ((SUserInfo)(inValues[0]));
            string startIndexIusse = ((string)(inValues[1]));
            return this.BeginGetLotteryIndex(userInfo, startIndexIusse, callback, asyncState);
        }
        private object[] OnEndGetLotteryIndex(System.IAsyncResult result)
        {
            System.Collections.Generic.List<LotteryData> retVal = this.EndGetLotteryIndex(result);
            return new object[] {
                    retVal};
        }
        private void OnGetLotteryIndexCompleted(object state)
        {
            if ((this.GetLotteryIndexCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLotteryIndexCompleted(this, new GetLotteryIndexCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetLotteryIndexAsync(SUserInfo userInfo, string startIndexIusse)
        {
            this.GetLotteryIndexAsync(userInfo, startIndexIusse, null);
        }
        public void GetLotteryIndexAsync(SUserInfo userInfo, string startIndexIusse, object userState)
        {
            if ((this.onBeginGetLotteryIndexDelegate == null))
            {
                this.onBeginGetLotteryIndexDelegate = new BeginOperationDelegate(this.OnBeginGetLotteryIndex);
            }
            if ((this.onEndGetLotteryIndexDelegate == null))
            {
                this.onEndGetLotteryIndexDelegate = new EndOperationDelegate(this.OnEndGetLotteryIndex);
            }
            if ((this.onGetLotteryIndexCompletedDelegate == null))
            {
                this.onGetLotteryIndexCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLotteryIndexCompleted);
            }
            base.InvokeAsync(this.onBeginGetLotteryIndexDelegate, new object[] {
                        userInfo,
                        startIndexIusse}, this.onEndGetLotteryIndexDelegate, this.onGetLotteryIndexCompletedDelegate, userState);
        }
        public System.Collections.Generic.List<LotteryData> GetLotteryNewst(SUserInfo userInfo)
        {
            return base.Channel.GetLotteryNewst(userInfo);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLotteryNewst(SUserInfo userInfo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetLotteryNewst(userInfo, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<LotteryData> EndGetLotteryNewst(System.IAsyncResult result)
        {
            return base.Channel.EndGetLotteryNewst(result);
        }
        private System.IAsyncResult OnBeginGetLotteryNewst(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SUserInfo userInfo = ((SUserInfo)(inValues[0]));
            return this.BeginGetLotteryNewst(userInfo, callback, asyncState);
        }
        private object[] OnEndGetLotteryNewst(System.IAsyncResult result)
        {
            System.Collections.Generic.List<LotteryData> retVal = this.EndGetLotteryNewst(result);
            return new object[] {
                    retVal};
        }
        private void OnGetLotteryNewstCompleted(object state)
        {
            if ((this.GetLotteryNewstCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLotteryNewstCompleted(this, new GetLotteryNewstCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetLotteryNewstAsync(SUserInfo userInfo)
        {
            this.GetLotteryNewstAsync(userInfo, null);
        }
        public void GetLotteryNewstAsync(SUserInfo userInfo, object userState)
        {
            if ((this.onBeginGetLotteryNewstDelegate == null))
            {
                this.onBeginGetLotteryNewstDelegate = new BeginOperationDelegate(this.OnBeginGetLotteryNewst);
            }
            if ((this.onEndGetLotteryNewstDelegate == null))
            {
                this.onEndGetLotteryNewstDelegate = new EndOperationDelegate(this.OnEndGetLotteryNewst);
            }
            if ((this.onGetLotteryNewstCompletedDelegate == null))
            {
                this.onGetLotteryNewstCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLotteryNewstCompleted);
            }
            base.InvokeAsync(this.onBeginGetLotteryNewstDelegate, new object[] {
                        userInfo}, this.onEndGetLotteryNewstDelegate, this.onGetLotteryNewstCompletedDelegate, userState);
        }
        public System.Collections.Generic.List<LotteryData> GetLotteryAll(SUserInfo userInfo)
        {
            return base.Channel.GetLotteryAll(userInfo);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLotteryAll(SUserInfo userInfo, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetLotteryAll(userInfo, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<LotteryData> EndGetLotteryAll(System.IAsyncResult result)
        {
            return base.Channel.EndGetLotteryAll(result);
        }
        private System.IAsyncResult OnBeginGetLotteryAll(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SUserInfo userInfo = ((SUserInfo)(inValues[0]));
            return this.BeginGetLotteryAll(userInfo, callback, asyncState);
        }
        private object[] OnEndGetLotteryAll(System.IAsyncResult result)
        {
            System.Collections.Generic.List<LotteryData> retVal = this.EndGetLotteryAll(result);
            return new object[] {
                    retVal};
        }
        private void OnGetLotteryAllCompleted(object state)
        {
            if ((this.GetLotteryAllCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLotteryAllCompleted(this, new GetLotteryAllCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetLotteryAllAsync(SUserInfo userInfo)
        {
            this.GetLotteryAllAsync(userInfo, null);
        }
        public void GetLotteryAllAsync(SUserInfo userInfo, object userState)
        {
            if ((this.onBeginGetLotteryAllDelegate == null))
            {
                this.onBeginGetLotteryAllDelegate = new BeginOperationDelegate(this.OnBeginGetLotteryAll);
            }
            if ((this.onEndGetLotteryAllDelegate == null))
            {
                this.onEndGetLotteryAllDelegate = new EndOperationDelegate(this.OnEndGetLotteryAll);
            }
            if ((this.onGetLotteryAllCompletedDelegate == null))
            {
                this.onGetLotteryAllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLotteryAllCompleted);
            }
            base.InvokeAsync(this.onBeginGetLotteryAllDelegate, new object[] {
                        userInfo}, this.onEndGetLotteryAllDelegate, this.onGetLotteryAllCompletedDelegate, userState);
        }
        public LotteryDataCache GetLotteryNewest(SUserInfo userInfo, string topTag)
        {
            return base.Channel.GetLotteryNewest(userInfo, topTag);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLotteryNewest(SUserInfo userInfo, string topTag, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetLotteryNewest(userInfo, topTag, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public LotteryDataCache EndGetLotteryNewest(System.IAsyncResult result)
        {
            return base.Channel.EndGetLotteryNewest(result);
        }
        private System.IAsyncResult OnBeginGetLotteryNewest(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SUserInfo userInfo = ((SUserInfo)(inValues[0]));
            string topTag = ((string)(inValues[1]));
            return this.BeginGetLotteryNewest(userInfo, topTag, callback, asyncState);
        }
        private object[] OnEndGetLotteryNewest(System.IAsyncResult result)
        {
            LotteryDataCache retVal = this.EndGetLotteryNewest(result);
            return new object[] {
                    retVal};
        }
        private void OnGetLotteryNewestCompleted(object state)
        {
            if ((this.GetLotteryNewestCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLotteryNewestCompleted(this, new GetLotteryNewestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetLotteryNewestAsync(SUserInfo userInfo, string topTag)
        {
            this.GetLotteryNewestAsync(userInfo, topTag, null);
        }
        public void GetLotteryNewestAsync(SUserInfo userInfo, string topTag, object userState)
        {
            if ((this.onBeginGetLotteryNewestDelegate == null))
            {
                this.onBeginGetLotteryNewestDelegate = new BeginOperationDelegate(this.OnBeginGetLotteryNewest);
            }
            if ((this.onEndGetLotteryNewestDelegate == null))
            {
                this.onEndGetLotteryNewestDelegate = new EndOperationDelegate(this.OnEndGetLotteryNewest);
            }
            if ((this.onGetLotteryNewestCompletedDelegate == null))
            {
                this.onGetLotteryNewestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLotteryNewestCompleted);
            }
            base.InvokeAsync(this.onBeginGetLotteryNewestDelegate, new object[] {
                        userInfo,
                        topTag}, this.onEndGetLotteryNewestDelegate, this.onGetLotteryNewestCompletedDelegate, userState);
        }
        public System.Collections.Generic.List<LotteryData> GetLotteryIndexs(SUserInfo userInfo, string indexIusse)
        {
            return base.Channel.GetLotteryIndexs(userInfo, indexIusse);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLotteryIndexs(SUserInfo userInfo, string indexIusse, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetLotteryIndexs(userInfo, indexIusse, callback, asyncState);
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<LotteryData> EndGetLotteryIndexs(System.IAsyncResult result)
        {
            return base.Channel.EndGetLotteryIndexs(result);
        }
        private System.IAsyncResult OnBeginGetLotteryIndexs(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            SUserInfo userInfo = ((SUserInfo)(inValues[0]));
            string indexIusse = ((string)(inValues[1]));
            return this.BeginGetLotteryIndexs(userInfo, indexIusse, callback, asyncState);
        }
        private object[] OnEndGetLotteryIndexs(System.IAsyncResult result)
        {
            System.Collections.Generic.List<LotteryData> retVal = this.EndGetLotteryIndexs(result);
            return new object[] {
                    retVal};
        }
        private void OnGetLotteryIndexsCompleted(object state)
        {
            if ((this.GetLotteryIndexsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLotteryIndexsCompleted(this, new GetLotteryIndexsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetLotteryIndexsAsync(SUserInfo userInfo, string indexIusse)
        {
            this.GetLotteryIndexsAsync(userInfo, indexIusse, null);
        }
        public void GetLotteryIndexsAsync(SUserInfo userInfo, string indexIusse, object userState)
        {
            if ((this.onBeginGetLotteryIndexsDelegate == null))
            {
                this.onBeginGetLotteryIndexsDelegate = new BeginOperationDelegate(this.OnBeginGetLotteryIndexs);
            }
            if ((this.onEndGetLotteryIndexsDelegate == null))
            {
                this.onEndGetLotteryIndexsDelegate = new EndOperationDelegate(this.OnEndGetLotteryIndexs);
            }
            if ((this.onGetLotteryIndexsCompletedDelegate == null))
            {
                this.onGetLotteryIndexsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLotteryIndexsCompleted);
            }
            base.InvokeAsync(this.onBeginGetLotteryIndexsDelegate, new object[] {
                        userInfo,
                        indexIusse}, this.onEndGetLotteryIndexsDelegate, this.onGetLotteryIndexsCompletedDelegate, userState);
        }
    }
}
