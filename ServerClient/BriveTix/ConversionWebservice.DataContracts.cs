/*
 * Defines the request and response message types for a web service "transform" call: the request
 * carries three ints and a string, and the response carries one string. Each property setter
 * stores the value and notifies subscribers through PropertyChanged only when the value actually
 * changes. Both types keep unrecognised message content in ExtensionData so it survives a round
 * trip.
 */
namespace ServerClient.BriveTix {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.SerializableAttribute()]
    public partial class transform : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Holds message elements the serializer did not recognise; it is excluded from formatter
        /// serialization because it is only meaningful to the data contract serializer.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets a serialized stream that lacks this field still deserialize, leaving
        /// the default value (0 for the ints, null for the string).
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int arg0Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int arg1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int arg2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string arg3Field;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Marked as a required data member, so a message without an arg0 element is rejected when
        /// this contract is deserialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int arg0 {
            get {
                return this.arg0Field;
            }
            set {
                // The event is raised only on a real change; setting arg0 from 5 to 5 raises
                // nothing, from 5 to 6 raises once with the name "arg0".
                if ((this.arg0Field.Equals(value) != true)) {
                    this.arg0Field = value;
                    this.RaisePropertyChanged("arg0");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int arg1 {
            get {
                return this.arg1Field;
            }
            set {
                if ((this.arg1Field.Equals(value) != true)) {
                    this.arg1Field = value;
                    this.RaisePropertyChanged("arg1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int arg2 {
            get {
                return this.arg2Field;
            }
            set {
                if ((this.arg2Field.Equals(value) != true)) {
                    this.arg2Field = value;
                    this.RaisePropertyChanged("arg2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string arg3 {
            get {
                return this.arg3Field;
            }
            set {
                // Strings are compared by reference, so assigning an equal string held in a
                // different instance still counts as a change and raises the event.
                if ((object.ReferenceEquals(this.arg3Field, value) != true)) {
                    this.arg3Field = value;
                    this.RaisePropertyChanged("arg3");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    public partial class transformResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string returnField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The @ prefix allows the C# keyword as the property name; change notifications use the
        /// plain name "return".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string @return {
            get {
                return this.returnField;
            }
            set {
                if ((object.ReferenceEquals(this.returnField, value) != true)) {
                    this.returnField = value;
                    this.RaisePropertyChanged("return");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
