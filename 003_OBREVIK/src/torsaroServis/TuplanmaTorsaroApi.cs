namespace OBREVIK.torsaroServis
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DefectedKey", Namespace="http://schemas.datacontract.org/2004/07/TTS.BizObj")]
    [System.SerializableAttribute()]
    public class DefectedKey : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DefectedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDirtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TesisIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DefectedTime {
            get {
                return this.DefectedTimeField;
            }
            set {
                if ((this.DefectedTimeField.Equals(value) != true)) {
                    this.DefectedTimeField = value;
                    this.RaisePropertyChanged("DefectedTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty {
            get {
                return this.IsDirtyField;
            }
            set {
                if ((this.IsDirtyField.Equals(value) != true)) {
                    this.IsDirtyField = value;
                    this.RaisePropertyChanged("IsDirty");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNew {
            get {
                return this.IsNewField;
            }
            set {
                if ((this.IsNewField.Equals(value) != true)) {
                    this.IsNewField = value;
                    this.RaisePropertyChanged("IsNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TesisId {
            get {
                return this.TesisIdField;
            }
            set {
                if ((this.TesisIdField.Equals(value) != true)) {
                    this.TesisIdField = value;
                    this.RaisePropertyChanged("TesisId");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TupTescilBilgisi", Namespace="http://schemas.datacontract.org/2004/07/TTS.BizObj")]
    [System.SerializableAttribute()]
    public class TupTescilBilgisi : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BosAgirligiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CalismaBasinciField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DoluAgirligiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DolumBasinciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal EtKalinligiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ImalatTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> IthalatciIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeriNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SonMuayeneTarihiField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SonMuayeneYapanFirmaMersisNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SuKapasitesiField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TescilEdenTesisIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TestBasinciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UreticiIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OBREVIK.torsaroServis.TupUygunlukIsareti UygunlukIsaretiField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BosAgirligi {
            get {
                return this.BosAgirligiField;
            }
            set {
                if ((this.BosAgirligiField.Equals(value) != true)) {
                    this.BosAgirligiField = value;
                    this.RaisePropertyChanged("BosAgirligi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CalismaBasinci {
            get {
                return this.CalismaBasinciField;
            }
            set {
                if ((this.CalismaBasinciField.Equals(value) != true)) {
                    this.CalismaBasinciField = value;
                    this.RaisePropertyChanged("CalismaBasinci");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DoluAgirligi {
            get {
                return this.DoluAgirligiField;
            }
            set {
                if ((this.DoluAgirligiField.Equals(value) != true)) {
                    this.DoluAgirligiField = value;
                    this.RaisePropertyChanged("DoluAgirligi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DolumBasinci {
            get {
                return this.DolumBasinciField;
            }
            set {
                if ((this.DolumBasinciField.Equals(value) != true)) {
                    this.DolumBasinciField = value;
                    this.RaisePropertyChanged("DolumBasinci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EtKalinligi {
            get {
                return this.EtKalinligiField;
            }
            set {
                if ((this.EtKalinligiField.Equals(value) != true)) {
                    this.EtKalinligiField = value;
                    this.RaisePropertyChanged("EtKalinligi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ImalatTarihi {
            get {
                return this.ImalatTarihiField;
            }
            set {
                if ((this.ImalatTarihiField.Equals(value) != true)) {
                    this.ImalatTarihiField = value;
                    this.RaisePropertyChanged("ImalatTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> IthalatciId {
            get {
                return this.IthalatciIdField;
            }
            set {
                if ((this.IthalatciIdField.Equals(value) != true)) {
                    this.IthalatciIdField = value;
                    this.RaisePropertyChanged("IthalatciId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeriNo {
            get {
                return this.SeriNoField;
            }
            set {
                if ((object.ReferenceEquals(this.SeriNoField, value) != true)) {
                    this.SeriNoField = value;
                    this.RaisePropertyChanged("SeriNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SonMuayeneTarihi {
            get {
                return this.SonMuayeneTarihiField;
            }
            set {
                if ((this.SonMuayeneTarihiField.Equals(value) != true)) {
                    this.SonMuayeneTarihiField = value;
                    this.RaisePropertyChanged("SonMuayeneTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SonMuayeneYapanFirmaMersisNo {
            get {
                return this.SonMuayeneYapanFirmaMersisNoField;
            }
            set {
                if ((object.ReferenceEquals(this.SonMuayeneYapanFirmaMersisNoField, value) != true)) {
                    this.SonMuayeneYapanFirmaMersisNoField = value;
                    this.RaisePropertyChanged("SonMuayeneYapanFirmaMersisNo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SuKapasitesi {
            get {
                return this.SuKapasitesiField;
            }
            set {
                if ((this.SuKapasitesiField.Equals(value) != true)) {
                    this.SuKapasitesiField = value;
                    this.RaisePropertyChanged("SuKapasitesi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TescilEdenTesisId {
            get {
                return this.TescilEdenTesisIdField;
            }
            set {
                if ((this.TescilEdenTesisIdField.Equals(value) != true)) {
                    this.TescilEdenTesisIdField = value;
                    this.RaisePropertyChanged("TescilEdenTesisId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TestBasinci {
            get {
                return this.TestBasinciField;
            }
            set {
                if ((this.TestBasinciField.Equals(value) != true)) {
                    this.TestBasinciField = value;
                    this.RaisePropertyChanged("TestBasinci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UreticiId {
            get {
                return this.UreticiIdField;
            }
            set {
                if ((this.UreticiIdField.Equals(value) != true)) {
                    this.UreticiIdField = value;
                    this.RaisePropertyChanged("UreticiId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OBREVIK.torsaroServis.TupUygunlukIsareti UygunlukIsareti {
            get {
                return this.UygunlukIsaretiField;
            }
            set {
                if ((this.UygunlukIsaretiField.Equals(value) != true)) {
                    this.UygunlukIsaretiField = value;
                    this.RaisePropertyChanged("UygunlukIsareti");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Tup", Namespace="http://schemas.datacontract.org/2004/07/TTS.BizObj")]
    [System.SerializableAttribute()]
    public class Tup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OBREVIK.torsaroServis.Aksiyon[] AksiyonlarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BeyanZamaniField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BosAgirligiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CalismaBasinciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DoluAgirligiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DolumBasinciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal EtKalinligiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ImalatTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDirtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNewField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> IthalatciIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OBREVIK.torsaroServis.Muayene[] MuayenelerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeriNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SonMuayeneTarihiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SonMuayeneYapanFirmaMersisNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SuKapasitesiField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TescilEdenTesisIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TescilTarihiField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TestBasinciField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> TupDemetiIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UreticiIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OBREVIK.torsaroServis.TupUygunlukIsareti UygunlukIsaretiField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OBREVIK.torsaroServis.Aksiyon[] Aksiyonlar {
            get {
                return this.AksiyonlarField;
            }
            set {
                if ((object.ReferenceEquals(this.AksiyonlarField, value) != true)) {
                    this.AksiyonlarField = value;
                    this.RaisePropertyChanged("Aksiyonlar");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BeyanZamani {
            get {
                return this.BeyanZamaniField;
            }
            set {
                if ((this.BeyanZamaniField.Equals(value) != true)) {
                    this.BeyanZamaniField = value;
                    this.RaisePropertyChanged("BeyanZamani");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal BosAgirligi {
            get {
                return this.BosAgirligiField;
            }
            set {
                if ((this.BosAgirligiField.Equals(value) != true)) {
                    this.BosAgirligiField = value;
                    this.RaisePropertyChanged("BosAgirligi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CalismaBasinci {
            get {
                return this.CalismaBasinciField;
            }
            set {
                if ((this.CalismaBasinciField.Equals(value) != true)) {
                    this.CalismaBasinciField = value;
                    this.RaisePropertyChanged("CalismaBasinci");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DoluAgirligi {
            get {
                return this.DoluAgirligiField;
            }
            set {
                if ((this.DoluAgirligiField.Equals(value) != true)) {
                    this.DoluAgirligiField = value;
                    this.RaisePropertyChanged("DoluAgirligi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DolumBasinci {
            get {
                return this.DolumBasinciField;
            }
            set {
                if ((this.DolumBasinciField.Equals(value) != true)) {
                    this.DolumBasinciField = value;
                    this.RaisePropertyChanged("DolumBasinci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EtKalinligi {
            get {
                return this.EtKalinligiField;
            }
            set {
                if ((this.EtKalinligiField.Equals(value) != true)) {
                    this.EtKalinligiField = value;
                    this.RaisePropertyChanged("EtKalinligi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ImalatTarihi {
            get {
                return this.ImalatTarihiField;
            }
            set {
                if ((this.ImalatTarihiField.Equals(value) != true)) {
                    this.ImalatTarihiField = value;
                    this.RaisePropertyChanged("ImalatTarihi");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty {
            get {
                return this.IsDirtyField;
            }
            set {
                if ((this.IsDirtyField.Equals(value) != true)) {
                    this.IsDirtyField = value;
                    this.RaisePropertyChanged("IsDirty");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNew {
            get {
                return this.IsNewField;
            }
            set {
                if ((this.IsNewField.Equals(value) != true)) {
                    this.IsNewField = value;
                    this.RaisePropertyChanged("IsNew");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> IthalatciId {
            get {
                return this.IthalatciIdField;
            }
            set {
                if ((this.IthalatciIdField.Equals(value) != true)) {
                    this.IthalatciIdField = value;
                    this.RaisePropertyChanged("IthalatciId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OBREVIK.torsaroServis.Muayene[] Muayeneler {
            get {
                return this.MuayenelerField;
            }
            set {
                if ((object.ReferenceEquals(this.MuayenelerField, value) != true)) {
                    this.MuayenelerField = value;
                    this.RaisePropertyChanged("Muayeneler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeriNo {
            get {
                return this.SeriNoField;
            }
            set {
                if ((object.ReferenceEquals(this.SeriNoField, value) != true)) {
                    this.SeriNoField = value;
                    this.RaisePropertyChanged("SeriNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SonMuayeneTarihi {
            get {
                return this.SonMuayeneTarihiField;
            }
            set {
                if ((this.SonMuayeneTarihiField.Equals(value) != true)) {
                    this.SonMuayeneTarihiField = value;
                    this.RaisePropertyChanged("SonMuayeneTarihi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SonMuayeneYapanFirmaMersisNo {
            get {
                return this.SonMuayeneYapanFirmaMersisNoField;
            }
            set {
                if ((object.ReferenceEquals(this.SonMuayeneYapanFirmaMersisNoField, value) != true)) {
                    this.SonMuayeneYapanFirmaMersisNoField = value;
                    this.RaisePropertyChanged("SonMuayeneYapanFirmaMersisNo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SuKapasitesi {
            get {
                return this.SuKapasitesiField;
            }
            set {
                if ((this.SuKapasitesiField.Equals(value) != true)) {
                    this.SuKapasitesiField = value;
                    this.RaisePropertyChanged("SuKapasitesi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TescilEdenTesisId {
            get {
                return this.TescilEdenTesisIdField;
            }
            set {
                if ((this.TescilEdenTesisIdField.Equals(value) != true)) {
                    this.TescilEdenTesisIdField = value;
                    this.RaisePropertyChanged("TescilEdenTesisId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TescilTarihi {
            get {
                return this.TescilTarihiField;
            }
            set {
                if ((this.TescilTarihiField.Equals(value) != true)) {
                    this.TescilTarihiField = value;
                    this.RaisePropertyChanged("TescilTarihi");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TestBasinci {
            get {
                return this.TestBasinciField;
            }
            set {
                if ((this.TestBasinciField.Equals(value) != true)) {
                    this.TestBasinciField = value;
                    this.RaisePropertyChanged("TestBasinci");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> TupDemetiId {
            get {
                return this.TupDemetiIdField;
            }
            set {
                if ((this.TupDemetiIdField.Equals(value) != true)) {
                    this.TupDemetiIdField = value;
                    this.RaisePropertyChanged("TupDemetiId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UreticiId {
            get {
                return this.UreticiIdField;
            }
            set {
                if ((this.UreticiIdField.Equals(value) != true)) {
                    this.UreticiIdField = value;
                    this.RaisePropertyChanged("UreticiId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OBREVIK.torsaroServis.TupUygunlukIsareti UygunlukIsareti {
            get {
                return this.UygunlukIsaretiField;
            }
            set {
                if ((this.UygunlukIsaretiField.Equals(value) != true)) {
                    this.UygunlukIsaretiField = value;
                    this.RaisePropertyChanged("UygunlukIsareti");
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
