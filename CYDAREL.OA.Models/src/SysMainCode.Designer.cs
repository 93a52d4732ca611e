#pragma warning disable 1591

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysMainCode")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class SysMainCode : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SysMainCode object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static SysMainCode CreateSysMainCode(long id)
        {
            SysMainCode sysMainCode = new SysMainCode();
            sysMainCode.Id = id;
            return sysMainCode;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MainCode
        {
            get
            {
                return _MainCode;
            }
            set
            {
                ReportPropertyChanging("MainCode");
                _MainCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MainCode");
            }
        }
        private string _MainCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MainName
        {
            get
            {
                return _MainName;
            }
            set
            {
                ReportPropertyChanging("MainName");
                _MainName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MainName");
            }
        }
        private string _MainName;

        #endregion
    }
}
