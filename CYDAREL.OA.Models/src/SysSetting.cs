/*
 * Defines an Entity Framework entity for the GWOAModel type SysSetting that holds a key, a title,
 * a required Key string and a nullable Value string. It has no navigation properties. Setters
 * report edits through ReportPropertyChanging and ReportPropertyChanged, and the Key setter
 * refuses null.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysSetting")]
    public class SysSetting : EntityObject
    {
        /// <summary>
        /// Sets the two required members. Passing null for key throws from the Key setter, so a
        /// setting cannot be created without one.
        /// </summary>
        public static SysSetting CreateSysSetting(long id, string key)
        {
            SysSetting sysSetting = new SysSetting();
            sysSetting.Id = id;
            sysSetting.Key = key;
            return sysSetting;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only a changed Id is reported; reporting a key change on a tracked entity
                // throws.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }
        private string _Title;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                ReportPropertyChanging("Key");
                // The false argument makes SetValidValue throw a ConstraintException on null. An
                // empty string is still accepted.
                _Key = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Key");
            }
        }
        private string _Key;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                ReportPropertyChanging("Value");
                // Nullable, so a setting may exist with its Key but no Value.
                _Value = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
            }
        }
        private string _Value;

        #endregion

    }
}
