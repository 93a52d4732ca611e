#pragma warning disable 1591

using System;

namespace CYDAREL.OA.Models {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysValidatorConfig")]
    public partial class SysValidatorConfig : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new SysValidatorConfig object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static SysValidatorConfig CreateSysValidatorConfig(global::System.Int64 id) {
            SysValidatorConfig sysValidatorConfig = new SysValidatorConfig();
            sysValidatorConfig.Id = id;
            return sysValidatorConfig;
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.String _EntityName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String EntityName {
            get {
                return _EntityName;
            }
            set {
                ReportPropertyChanging("EntityName");
                _EntityName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EntityName");
            }
        }
        private global::System.String _FieldName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FieldName {
            get {
                return _FieldName;
            }
            set {
                ReportPropertyChanging("FieldName");
                _FieldName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FieldName");
            }
        }
        private global::System.String _Description;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Description {
            get {
                return _Description;
            }
            set {
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _FieldType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FieldType {
            get {
                return _FieldType;
            }
            set {
                ReportPropertyChanging("FieldType");
                _FieldType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FieldType");
            }
        }
        private Nullable<global::System.Boolean> _Required;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> Required {
            get {
                return _Required;
            }
            set {
                ReportPropertyChanging("Required");
                _Required = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Required");
            }
        }
        private Nullable<global::System.Int32> _MinLength;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> MinLength {
            get {
                return _MinLength;
            }
            set {
                ReportPropertyChanging("MinLength");
                _MinLength = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinLength");
            }
        }
        private Nullable<global::System.Int32> _MaxLength;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> MaxLength {
            get {
                return _MaxLength;
            }
            set {
                ReportPropertyChanging("MaxLength");
                _MaxLength = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxLength");
            }
        }
        private Nullable<global::System.Int64> _MinValue;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> MinValue {
            get {
                return _MinValue;
            }
            set {
                ReportPropertyChanging("MinValue");
                _MinValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinValue");
            }
        }
        private Nullable<global::System.Int64> _MaxValue;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> MaxValue {
            get {
                return _MaxValue;
            }
            set {
                ReportPropertyChanging("MaxValue");
                _MaxValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxValue");
            }
        }
        private global::System.String _RegularExpression;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String RegularExpression {
            get {
                return _RegularExpression;
            }
            set {
                ReportPropertyChanging("RegularExpression");
                _RegularExpression = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RegularExpression");
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysValidatorEntity")]
    public partial class SysValidatorEntity : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new SysValidatorEntity object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static SysValidatorEntity CreateSysValidatorEntity(global::System.Int64 id) {
            SysValidatorEntity sysValidatorEntity = new SysValidatorEntity();
            sysValidatorEntity.Id = id;
            return sysValidatorEntity;
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.String _EntityName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String EntityName {
            get {
                return _EntityName;
            }
            set {
                ReportPropertyChanging("EntityName");
                _EntityName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EntityName");
            }
        }
        private global::System.String _Remark;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Remark {
            get {
                return _Remark;
            }
            set {
                ReportPropertyChanging("Remark");
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="v_SysClassCode")]
    public partial class v_SysClassCode : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new v_SysClassCode object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static v_SysClassCode Createv_SysClassCode(global::System.Int64 id) {
            v_SysClassCode v_SysClassCode = new v_SysClassCode();
            v_SysClassCode.Id = id;
            return v_SysClassCode;
        }
        private global::System.String _MainName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MainName {
            get {
                return _MainName;
            }
            set {
                ReportPropertyChanging("MainName");
                _MainName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MainName");
            }
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.String _MainCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String MainCode {
            get {
                return _MainCode;
            }
            set {
                ReportPropertyChanging("MainCode");
                _MainCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MainCode");
            }
        }
        private global::System.String _ClassCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ClassCode {
            get {
                return _ClassCode;
            }
            set {
                ReportPropertyChanging("ClassCode");
                _ClassCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClassCode");
            }
        }
        private global::System.String _ClassName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ClassName {
            get {
                return _ClassName;
            }
            set {
                ReportPropertyChanging("ClassName");
                _ClassName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClassName");
            }
        }
        private global::System.String _CharOne;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CharOne {
            get {
                return _CharOne;
            }
            set {
                ReportPropertyChanging("CharOne");
                _CharOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CharOne");
            }
        }
        private global::System.String _CharTwo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CharTwo {
            get {
                return _CharTwo;
            }
            set {
                ReportPropertyChanging("CharTwo");
                _CharTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CharTwo");
            }
        }
        private Nullable<global::System.Int32> _IntOne;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> IntOne {
            get {
                return _IntOne;
            }
            set {
                ReportPropertyChanging("IntOne");
                _IntOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntOne");
            }
        }
        private Nullable<global::System.Int32> _IntTwo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> IntTwo {
            get {
                return _IntTwo;
            }
            set {
                ReportPropertyChanging("IntTwo");
                _IntTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntTwo");
            }
        }
        private Nullable<global::System.Double> _FloatOne;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Double> FloatOne {
            get {
                return _FloatOne;
            }
            set {
                ReportPropertyChanging("FloatOne");
                _FloatOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FloatOne");
            }
        }
        private Nullable<global::System.Double> _FloatTwo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Double> FloatTwo {
            get {
                return _FloatTwo;
            }
            set {
                ReportPropertyChanging("FloatTwo");
                _FloatTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FloatTwo");
            }
        }
        private Nullable<global::System.DateTime> _TimeOne;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> TimeOne {
            get {
                return _TimeOne;
            }
            set {
                ReportPropertyChanging("TimeOne");
                _TimeOne = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeOne");
            }
        }
        private Nullable<global::System.DateTime> _TimeTwo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> TimeTwo {
            get {
                return _TimeTwo;
            }
            set {
                ReportPropertyChanging("TimeTwo");
                _TimeTwo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeTwo");
            }
        }
        private global::System.String _SortNo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SortNo {
            get {
                return _SortNo;
            }
            set {
                ReportPropertyChanging("SortNo");
                _SortNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortNo");
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="v_SysErrorLog")]
    public partial class v_SysErrorLog : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new v_SysErrorLog object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static v_SysErrorLog Createv_SysErrorLog(global::System.Int64 id) {
            v_SysErrorLog v_SysErrorLog = new v_SysErrorLog();
            v_SysErrorLog.Id = id;
            return v_SysErrorLog;
        }
        private global::System.String _FullName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FullName {
            get {
                return _FullName;
            }
            set {
                ReportPropertyChanging("FullName");
                _FullName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullName");
            }
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private Nullable<global::System.Int64> _UserId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UserId {
            get {
                return _UserId;
            }
            set {
                ReportPropertyChanging("UserId");
                _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.String _Message;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Message {
            get {
                return _Message;
            }
            set {
                ReportPropertyChanging("Message");
                _Message = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Message");
            }
        }
        private global::System.String _Source;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Source {
            get {
                return _Source;
            }
            set {
                ReportPropertyChanging("Source");
                _Source = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Source");
            }
        }
        private global::System.String _RequestForm;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String RequestForm {
            get {
                return _RequestForm;
            }
            set {
                ReportPropertyChanging("RequestForm");
                _RequestForm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RequestForm");
            }
        }
        private global::System.String _RequestQueryString;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String RequestQueryString {
            get {
                return _RequestQueryString;
            }
            set {
                ReportPropertyChanging("RequestQueryString");
                _RequestQueryString = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RequestQueryString");
            }
        }
        private global::System.String _TargetSite;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String TargetSite {
            get {
                return _TargetSite;
            }
            set {
                ReportPropertyChanging("TargetSite");
                _TargetSite = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TargetSite");
            }
        }
        private global::System.String _StackTrace;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String StackTrace {
            get {
                return _StackTrace;
            }
            set {
                ReportPropertyChanging("StackTrace");
                _StackTrace = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StackTrace");
            }
        }
        private Nullable<global::System.DateTime> _CreatedOn;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> CreatedOn {
            get {
                return _CreatedOn;
            }
            set {
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="v_SysMessage")]
    public partial class v_SysMessage : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new v_SysMessage object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static v_SysMessage Createv_SysMessage(global::System.Int64 id) {
            v_SysMessage v_SysMessage = new v_SysMessage();
            v_SysMessage.Id = id;
            return v_SysMessage;
        }
        private global::System.Int64 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private Nullable<global::System.Int64> _FromUserId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> FromUserId {
            get {
                return _FromUserId;
            }
            set {
                ReportPropertyChanging("FromUserId");
                _FromUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromUserId");
            }
        }
        private Nullable<global::System.Int64> _ToUserId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> ToUserId {
            get {
                return _ToUserId;
            }
            set {
                ReportPropertyChanging("ToUserId");
                _ToUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToUserId");
            }
        }
        private global::System.String _Title;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Title {
            get {
                return _Title;
            }
            set {
                ReportPropertyChanging("Title");
                _Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Memo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Memo {
            get {
                return _Memo;
            }
            set {
                ReportPropertyChanging("Memo");
                _Memo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Memo");
            }
        }
        private Nullable<global::System.DateTime> _SendTime;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> SendTime {
            get {
                return _SendTime;
            }
            set {
                ReportPropertyChanging("SendTime");
                _SendTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendTime");
            }
        }
        private Nullable<global::System.Boolean> _Status;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> Status {
            get {
                return _Status;
            }
            set {
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private global::System.String _FromUserName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FromUserName {
            get {
                return _FromUserName;
            }
            set {
                ReportPropertyChanging("FromUserName");
                _FromUserName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FromUserName");
            }
        }
        private global::System.String _ToUserName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ToUserName {
            get {
                return _ToUserName;
            }
            set {
                ReportPropertyChanging("ToUserName");
                _ToUserName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ToUserName");
            }
        }
    }
}
#pragma warning restore 1591
