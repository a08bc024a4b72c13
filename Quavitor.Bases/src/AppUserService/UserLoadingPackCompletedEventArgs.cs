namespace Quavitor.Bases.AppUserService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UserLoadingPackCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UserLoadingPackCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SUserLoadPackBack Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SUserLoadPackBack)(this.results[0]));
            }
        }
    }
}
