namespace Cysalix.Proxy.EntityClasses {
    using System;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.0.38968")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class OrderPosition : EntityBase, System.IComparable, System.IComparable<OrderPosition>, System.ComponentModel.INotifyPropertyChanged {
        
        private string orderNumberField;
        
        private Orderer ordererField;
        
        private Buyer buyerField;
        
        private WorkingArea workingAreaField;
        
        private Lumber lumberField;
        
        private System.Collections.ObjectModel.ObservableCollection<GoodsGrade> goodsGradesField;
        
        private SizeGrade sizeGradeField;
        
        private int treetopField;
        
        private int minField;
        
        private int maxField;
        
        private System.Collections.ObjectModel.ObservableCollection<Fix> fixValuesField;
        
        private int toleranceField;
        
        private string enduranceGuidelineField;
        
        private string purposeField;
        
        private System.Collections.ObjectModel.ObservableCollection<Contact> contactsField;
        
        private RescuePoint rescuePointField;
        
        private System.Collections.ObjectModel.ObservableCollection<CutPiece> cutPiecesField;
        
        private string managerVersionField;
        
        private RecordStateEnum recordStateField;
        
        private System.DateTime dateTimeCreatedField;
        
        private System.DateTime dateTimeSentField;
        
        private System.DateTime dateTimeRetrievedField;
        
        private string woodLoggerField;
        
        private bool isCheckedField;
        
        private string beforeMovedToRecycleBinPlacedInsideField;
        
        public OrderPosition() {
            this.cutPiecesField = new System.Collections.ObjectModel.ObservableCollection<CutPiece>();
            this.rescuePointField = new RescuePoint();
            this.contactsField = new System.Collections.ObjectModel.ObservableCollection<Contact>();
            this.fixValuesField = new System.Collections.ObjectModel.ObservableCollection<Fix>();
            this.sizeGradeField = new SizeGrade();
            this.goodsGradesField = new System.Collections.ObjectModel.ObservableCollection<GoodsGrade>();
            this.lumberField = new Lumber();
            this.workingAreaField = new WorkingArea();
            this.buyerField = new Buyer();
            this.ordererField = new Orderer();
            this.toleranceField = ((int)(0));
            this.enduranceGuidelineField = "";
            this.purposeField = "";
            this.recordStateField = RecordStateEnum.Sent;
            this.isCheckedField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                if ((this.orderNumberField != null)) {
                    if ((this.orderNumberField.Equals(value) != true)) {
                        this.orderNumberField = value;
                        this.OnPropertyChanged("OrderNumber");
                    }
                }
                else {
                    this.orderNumberField = value;
                    this.OnPropertyChanged("OrderNumber");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Orderer Orderer {
            get {
                return this.ordererField;
            }
            set {
                if ((this.ordererField != null)) {
                    if ((this.ordererField.Equals(value) != true)) {
                        this.ordererField = value;
                        this.OnPropertyChanged("Orderer");
                    }
                }
                else {
                    this.ordererField = value;
                    this.OnPropertyChanged("Orderer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Buyer Buyer {
            get {
                return this.buyerField;
            }
            set {
                if ((this.buyerField != null)) {
                    if ((this.buyerField.Equals(value) != true)) {
                        this.buyerField = value;
                        this.OnPropertyChanged("Buyer");
                    }
                }
                else {
                    this.buyerField = value;
                    this.OnPropertyChanged("Buyer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public WorkingArea WorkingArea {
            get {
                return this.workingAreaField;
            }
            set {
                if ((this.workingAreaField != null)) {
                    if ((this.workingAreaField.Equals(value) != true)) {
                        this.workingAreaField = value;
                        this.OnPropertyChanged("WorkingArea");
                    }
                }
                else {
                    this.workingAreaField = value;
                    this.OnPropertyChanged("WorkingArea");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Lumber Lumber {
            get {
                return this.lumberField;
            }
            set {
                if ((this.lumberField != null)) {
                    if ((this.lumberField.Equals(value) != true)) {
                        this.lumberField = value;
                        this.OnPropertyChanged("Lumber");
                    }
                }
                else {
                    this.lumberField = value;
                    this.OnPropertyChanged("Lumber");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("GoodsGrade", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<GoodsGrade> GoodsGrades {
            get {
                return this.goodsGradesField;
            }
            set {
                if ((this.goodsGradesField != null)) {
                    if ((this.goodsGradesField.Equals(value) != true)) {
                        this.goodsGradesField = value;
                        this.OnPropertyChanged("GoodsGrades");
                    }
                }
                else {
                    this.goodsGradesField = value;
                    this.OnPropertyChanged("GoodsGrades");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public SizeGrade SizeGrade {
            get {
                return this.sizeGradeField;
            }
            set {
                if ((this.sizeGradeField != null)) {
                    if ((this.sizeGradeField.Equals(value) != true)) {
                        this.sizeGradeField = value;
                        this.OnPropertyChanged("SizeGrade");
                    }
                }
                else {
                    this.sizeGradeField = value;
                    this.OnPropertyChanged("SizeGrade");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int Treetop {
            get {
                return this.treetopField;
            }
            set {
                if ((this.treetopField.Equals(value) != true)) {
                    this.treetopField = value;
                    this.OnPropertyChanged("Treetop");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int Min {
            get {
                return this.minField;
            }
            set {
                if ((this.minField.Equals(value) != true)) {
                    this.minField = value;
                    this.OnPropertyChanged("Min");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int Max {
            get {
                return this.maxField;
            }
            set {
                if ((this.maxField.Equals(value) != true)) {
                    this.maxField = value;
                    this.OnPropertyChanged("Max");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Fix", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<Fix> FixValues {
            get {
                return this.fixValuesField;
            }
            set {
                if ((this.fixValuesField != null)) {
                    if ((this.fixValuesField.Equals(value) != true)) {
                        this.fixValuesField = value;
                        this.OnPropertyChanged("FixValues");
                    }
                }
                else {
                    this.fixValuesField = value;
                    this.OnPropertyChanged("FixValues");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int Tolerance {
            get {
                return this.toleranceField;
            }
            set {
                if ((this.toleranceField.Equals(value) != true)) {
                    this.toleranceField = value;
                    this.OnPropertyChanged("Tolerance");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string EnduranceGuideline {
            get {
                return this.enduranceGuidelineField;
            }
            set {
                if ((this.enduranceGuidelineField != null)) {
                    if ((this.enduranceGuidelineField.Equals(value) != true)) {
                        this.enduranceGuidelineField = value;
                        this.OnPropertyChanged("EnduranceGuideline");
                    }
                }
                else {
                    this.enduranceGuidelineField = value;
                    this.OnPropertyChanged("EnduranceGuideline");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Purpose {
            get {
                return this.purposeField;
            }
            set {
                if ((this.purposeField != null)) {
                    if ((this.purposeField.Equals(value) != true)) {
                        this.purposeField = value;
                        this.OnPropertyChanged("Purpose");
                    }
                }
                else {
                    this.purposeField = value;
                    this.OnPropertyChanged("Purpose");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Contact", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<Contact> Contacts {
            get {
                return this.contactsField;
            }
            set {
                if ((this.contactsField != null)) {
                    if ((this.contactsField.Equals(value) != true)) {
                        this.contactsField = value;
                        this.OnPropertyChanged("Contacts");
                    }
                }
                else {
                    this.contactsField = value;
                    this.OnPropertyChanged("Contacts");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public RescuePoint RescuePoint {
            get {
                return this.rescuePointField;
            }
            set {
                if ((this.rescuePointField != null)) {
                    if ((this.rescuePointField.Equals(value) != true)) {
                        this.rescuePointField = value;
                        this.OnPropertyChanged("RescuePoint");
                    }
                }
                else {
                    this.rescuePointField = value;
                    this.OnPropertyChanged("RescuePoint");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CutPiece", IsNullable=false)]
        public System.Collections.ObjectModel.ObservableCollection<CutPiece> CutPieces {
            get {
                return this.cutPiecesField;
            }
            set {
                if ((this.cutPiecesField != null)) {
                    if ((this.cutPiecesField.Equals(value) != true)) {
                        this.cutPiecesField = value;
                        this.OnPropertyChanged("CutPieces");
                    }
                }
                else {
                    this.cutPiecesField = value;
                    this.OnPropertyChanged("CutPieces");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ManagerVersion {
            get {
                return this.managerVersionField;
            }
            set {
                if ((this.managerVersionField != null)) {
                    if ((this.managerVersionField.Equals(value) != true)) {
                        this.managerVersionField = value;
                        this.OnPropertyChanged("ManagerVersion");
                    }
                }
                else {
                    this.managerVersionField = value;
                    this.OnPropertyChanged("ManagerVersion");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RecordStateEnum.Sent)]
        public RecordStateEnum RecordState {
            get {
                return this.recordStateField;
            }
            set {
                if ((this.recordStateField.Equals(value) != true)) {
                    this.recordStateField = value;
                    this.OnPropertyChanged("RecordState");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateTimeCreated {
            get {
                return this.dateTimeCreatedField;
            }
            set {
                if ((this.dateTimeCreatedField.Equals(value) != true)) {
                    this.dateTimeCreatedField = value;
                    this.OnPropertyChanged("DateTimeCreated");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateTimeSent {
            get {
                return this.dateTimeSentField;
            }
            set {
                if ((this.dateTimeSentField.Equals(value) != true)) {
                    this.dateTimeSentField = value;
                    this.OnPropertyChanged("DateTimeSent");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DateTimeRetrieved {
            get {
                return this.dateTimeRetrievedField;
            }
            set {
                if ((this.dateTimeRetrievedField.Equals(value) != true)) {
                    this.dateTimeRetrievedField = value;
                    this.OnPropertyChanged("DateTimeRetrieved");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WoodLogger {
            get {
                return this.woodLoggerField;
            }
            set {
                if ((this.woodLoggerField != null)) {
                    if ((this.woodLoggerField.Equals(value) != true)) {
                        this.woodLoggerField = value;
                        this.OnPropertyChanged("WoodLogger");
                    }
                }
                else {
                    this.woodLoggerField = value;
                    this.OnPropertyChanged("WoodLogger");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsChecked {
            get {
                return this.isCheckedField;
            }
            set {
                if ((this.isCheckedField.Equals(value) != true)) {
                    this.isCheckedField = value;
                    this.OnPropertyChanged("IsChecked");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BeforeMovedToRecycleBinPlacedInside {
            get {
                return this.beforeMovedToRecycleBinPlacedInsideField;
            }
            set {
                if ((this.beforeMovedToRecycleBinPlacedInsideField != null)) {
                    if ((this.beforeMovedToRecycleBinPlacedInsideField.Equals(value) != true)) {
                        this.beforeMovedToRecycleBinPlacedInsideField = value;
                        this.OnPropertyChanged("BeforeMovedToRecycleBinPlacedInside");
                    }
                }
                else {
                    this.beforeMovedToRecycleBinPlacedInsideField = value;
                    this.OnPropertyChanged("BeforeMovedToRecycleBinPlacedInside");
                }
            }
        }
        
        private static System.Xml.Serialization.XmlSerializer serializer;
        
        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if ((serializer == null)) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(OrderPosition));
                }
                return serializer;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void OnPropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        public virtual string Serialize() {
            System.IO.StreamReader streamReader = null;
            System.IO.MemoryStream memoryStream = null;
            try {
                memoryStream = new System.IO.MemoryStream();
                Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                streamReader = new System.IO.StreamReader(memoryStream);
                return streamReader.ReadToEnd();
            }
            finally {
                if ((streamReader != null)) {
                    streamReader.Dispose();
                }
                if ((memoryStream != null)) {
                    memoryStream.Dispose();
                }
            }
        }
        
        public static bool Deserialize(string xml, out OrderPosition obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = OrderPosition.Deserialize(xml);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool Deserialize(string xml, out OrderPosition obj) {
            System.Exception exception = null;
            return OrderPosition.Deserialize(xml, out obj, out exception);
        }
        
        public static OrderPosition Deserialize(string xml) {
            System.IO.StringReader stringReader = null;
            try {
                stringReader = new System.IO.StringReader(xml);
                return ((OrderPosition)(OrderPosition.Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader))));
            }
            finally {
                if ((stringReader != null)) {
                    stringReader.Dispose();
                }
            }
        }
        
        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e) {
                exception = e;
                return false;
            }
        }
        
        public virtual void SaveToFile(string fileName) {
            System.IO.StreamWriter streamWriter = null;
            try {
                string xmlString = this.Serialize();
                System.IO.FileInfo xmlFile = new System.IO.FileInfo(fileName);
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally {
                if ((streamWriter != null)) {
                    streamWriter.Dispose();
                }
            }
        }
        
        public static bool LoadFromFile(string fileName, out OrderPosition obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = OrderPosition.LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }
        
        public static bool LoadFromFile(string fileName, out OrderPosition obj) {
            System.Exception exception = null;
            return OrderPosition.LoadFromFile(fileName, out obj, out exception);
        }
        
        public static OrderPosition LoadFromFile(string fileName) {
            System.IO.FileStream file = null;
            System.IO.StreamReader sr = null;
            try {
                file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                sr = new System.IO.StreamReader(file);
                string xmlString = sr.ReadToEnd();
                sr.Close();
                file.Close();
                return OrderPosition.Deserialize(xmlString);
            }
            finally {
                if ((file != null)) {
                    file.Dispose();
                }
                if ((sr != null)) {
                    sr.Dispose();
                }
            }
        }
    }
}
