namespace Quavitor.Bases.AppUserService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetLotteryNewestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetLotteryNewestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LotteryDataCache Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LotteryDataCache)(this.results[0]));
            }
        }
    }
}
