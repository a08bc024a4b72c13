/*
 * Defines the shapes in which user-load results travel through data-contract serialization:
 * SUserLoadPackBack holds lists of app entries and lottery data plus a nested SUserInfo and a load
 * state, and SUserInfo carries three string fields. Each class stores its values in private fields
 * and exposes them through DataMember properties, so the serializer reads and writes through the
 * setters. Each setter stores a value only when it differs by reference from the current one, then
 * raises PropertyChanged so bound views can refresh. Members the contract does not know are kept
 * in ExtensionData and written back when the object is serialized again.
 */
namespace Quavitor.Bases.AppUserService
{
    /// <summary>
    /// Response package; the DataContract name and namespace, not the CLR names, must match the
    /// peer's contract, so changing either breaks exchange with the other side.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SUserLoadPackBack", Namespace="http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class SUserLoadPackBack : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Holds unknown members for the data-contract round trip; NonSerialized keeps binary
        /// serialization from trying to write this object.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// OptionalField lets binary deserialization succeed when a stream lacks this field,
        /// leaving it null, so readers of these lists must allow null as well as empty.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private global::System.Collections.Generic.List<Quavitor.Bases.AppUserService.SAppEject> AppEjectField;

        [global::System.Runtime.Serialization.OptionalField()]
        private global::System.Collections.Generic.List<Quavitor.Bases.AppUserService.SAppUri> AppUriField;

        [global::System.Runtime.Serialization.OptionalField()]
        private global::System.Collections.Generic.List<Quavitor.Bases.AppUserService.LotteryData> LotteryDatasField;

        [global::System.Runtime.Serialization.OptionalField()]
        private Quavitor.Bases.AppUserService.SUserInfo UserInfoField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quavitor.Bases.AppUserService.SUserLoadState UserLoadStateField;

        /// <summary>
        /// Filled and read by the serializer; Browsable(false) hides it from property grids because
        /// it is not meant for editing.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// DataMember has no Name, so the property name is the element name on the wire; renaming
        /// the property changes the contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.List<Quavitor.Bases.AppUserService.SAppEject> AppEject
        {
            get
            {
                return this.AppEjectField;
            }
            set
            {
                // Only a new reference counts as a change: adding to or removing from the existing
                // list, then assigning the same list, raises no event, and subscribers see
                // nothing.
                if ((object.ReferenceEquals(this.AppEjectField, value) != true))
                {
                    this.AppEjectField = value;
                    this.RaisePropertyChanged("AppEject");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.List<Quavitor.Bases.AppUserService.SAppUri> AppUri
        {
            get
            {
                return this.AppUriField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AppUriField, value) != true))
                {
                    this.AppUriField = value;
                    this.RaisePropertyChanged("AppUri");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.List<Quavitor.Bases.AppUserService.LotteryData> LotteryDatas
        {
            get
            {
                return this.LotteryDatasField;
            }
            set
            {
                if ((object.ReferenceEquals(this.LotteryDatasField, value) != true))
                {
                    this.LotteryDatasField = value;
                    this.RaisePropertyChanged("LotteryDatas");
                }
            }
        }

        /// <summary>
        /// Replacing the nested SUserInfo raises UserInfo here, but edits made to that object's own
        /// properties raise events only on it, not on this package.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quavitor.Bases.AppUserService.SUserInfo UserInfo
        {
            get
            {
                return this.UserInfoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserInfoField, value) != true))
                {
                    this.UserInfoField = value;
                    this.RaisePropertyChanged("UserInfo");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quavitor.Bases.AppUserService.SUserLoadState UserLoadState
        {
            get
            {
                return this.UserLoadStateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserLoadStateField, value) != true))
                {
                    this.UserLoadStateField = value;
                    this.RaisePropertyChanged("UserLoadState");
                }
            }
        }

        /// <summary>
        /// After deserialization no handler is attached yet, so values the serializer sets through
        /// the setters notify no one.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The property name passed in is a literal that must match the property exactly, or
        /// bindings listening for that name will not refresh.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot leave a null to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// User identity part of the package, sharing the same contract namespace and the same
    /// notify-on-new-reference setters.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SUserInfo", Namespace="http://schemas.datacontract.org/2004/07/Quavitor.FreeUserSer.Connects")]
    public class SUserInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
    {

        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Strings may be null after deserialization when the peer omits them, because the field is
        /// optional.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string AppTypeField;

        [global::System.Runtime.Serialization.OptionalField()]
        private string ExAttributeField;

        [global::System.Runtime.Serialization.OptionalField()]
        private string UserIDField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AppType
        {
            get
            {
                return this.AppTypeField;
            }
            set
            {
                // Strings are compared by reference, not by value: assigning an equal string built
                // separately still counts as a change and raises the event, while assigning the
                // identical instance does not.
                if ((object.ReferenceEquals(this.AppTypeField, value) != true))
                {
                    this.AppTypeField = value;
                    this.RaisePropertyChanged("AppType");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExAttribute
        {
            get
            {
                return this.ExAttributeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExAttributeField, value) != true))
                {
                    this.ExAttributeField = value;
                    this.RaisePropertyChanged("ExAttribute");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserID
        {
            get
            {
                return this.UserIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserIDField, value) != true))
                {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Works the same way as in SUserLoadPackBack; each class keeps its own copy because each
        /// declares its own PropertyChanged event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
