/*
 * Entity Framework entity for a site space, mapped to SysSpace in GWOAModel. Each setter reports
 * the change before and after storing it, so an attached ObjectContext tracks modified properties.
 * SetValidValue enforces the nullability declared in the mapping attributes. SettingsDict parses
 * the Settings JSON text into a fresh dictionary on every read.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Web.Script.Serialization;
    
    /// <summary>
    /// A site space: the host names it answers to, its language and its settings (a JSON object of strings).
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysSpace")]
    public class SysSpace : EntityObject
    {
        /// <summary>
        /// Factory for the three members that must have values; Lang and Settings stay null.
        /// </summary>
        public static SysSpace CreateSysSpace(long id, string domains, bool isDefault)
        {
            SysSpace sysSpace = new SysSpace();
            sysSpace.Id = id;
            sysSpace.Domains = domains;
            sysSpace.IsDefault = isDefault;
            return sysSpace;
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
                // Unlike the other setters, Id reports a change only when the value differs, so
                // assigning the same key does not mark it modified.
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
        /// <summary>
        /// Host names, separated by commas; a request's host is looked up in it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Domains
        {
            get
            {
                return _Domains;
            }
            set
            {
                ReportPropertyChanging("Domains");
                // false means the column is not nullable, so assigning null throws instead of
                // storing it.
                _Domains = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Domains");
            }
        }
        /// <summary>
        /// Starts as an empty string so a new instance already satisfies the not-null rule.
        /// </summary>
        private string _Domains = "";
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                ReportPropertyChanging("IsDefault");
                _IsDefault = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDefault");
            }
        }
        private bool _IsDefault;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Lang
        {
            get
            {
                return _Lang;
            }
            set
            {
                ReportPropertyChanging("Lang");
                // true allows null for this optional column.
                _Lang = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Lang");
            }
        }
        private string _Lang;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Settings
        {
            get
            {
                return _Settings;
            }
            set
            {
                ReportPropertyChanging("Settings");
                _Settings = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Settings");
            }
        }
        private string _Settings;

        #endregion

        /// <summary>
        /// The settings parsed from the JSON text; empty when there is none.
        /// </summary>
        public Dictionary<string, string> SettingsDict
        {
            get
            {
                // Null, empty or whitespace text gives an empty dictionary without parsing.
                if (String.IsNullOrWhiteSpace(Settings)) return new Dictionary<string, string>();
                // Example: {"Title":"Home"} yields one entry mapping Title to Home, and JSON null
                // gives null, which becomes an empty dictionary. The dictionary is new on each
                // read, so changing it does not change Settings; assign Settings instead.
                return new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(Settings) ?? new Dictionary<string, string>();
            }
        }
    }
}
