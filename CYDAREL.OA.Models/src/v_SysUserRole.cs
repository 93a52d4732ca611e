/*
 * Defines an Entity Framework entity that is mapped to the EDM type v_SysUserRole in GWOAModel. It
 * pairs user fields such as UserName, FullName and LastLoginTime with a RoleId and RoleName. Its
 * identity is the composite key (Id, RoleId), so a row is told apart only by both values together.
 * Each property setter wraps its assignment in ReportPropertyChanging and ReportPropertyChanged,
 * which lets the EntityObject change tracker record the original value and mark the property as
 * modified.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace CYDAREL.OA.Models
{
    /// <summary>
    /// IsReference=true makes the DataContract serializer keep object identity, so an instance
    /// reached twice in one graph is written once and then referenced. Serializable also allows
    /// binary serialization of the entity's fields.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="v_SysUserRole")]
    public class v_SysUserRole : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new v_SysUserRole object.
        /// </summary>
        /// <param name="id">Initial value of Id.</param>
        /// <param name="roleId">Initial value of RoleId.</param>
        public static v_SysUserRole Createv_SysUserRole(global::System.Int64 id, global::System.Int64 roleId)
        {
            // The factory sets only the two key properties, and every nullable property stays
            // null. For example, Createv_SysUserRole(5, 2) gives an entity keyed (5, 2) with
            // RoleName, UserName, RegTime and the other nullable fields all null.
            v_SysUserRole v_SysUserRole = new v_SysUserRole();
            v_SysUserRole.Id = id;
            v_SysUserRole.RoleId = roleId;
            return v_SysUserRole;
        }
        #endregion
    
        #region Primitive Properties
        
        /// <summary>
        /// Non-key setters report a change on every assignment, even when the new value equals the
        /// old one. SetValidValue(value, true) accepts null because the column is declared
        /// nullable; passing false would make a null assignment throw.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String RoleName
        {
            get
            {
                return _RoleName;
            }
            set
            {
                // The order matters: Changing must run before the field is overwritten so the
                // tracker can capture the original value, and Changed runs afterwards to mark the
                // property as modified.
                this.ReportPropertyChanging("RoleName");
                _RoleName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RoleName");
            }
        }
        private System.String _RoleName;
        
        /// <summary>
        /// Id is one half of the composite entity key and cannot be null. Its value alone does not
        /// identify an entity; see RoleId.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Key setters only report when the value actually differs. This means assigning
                // the same key again, for example when materializing or copying values, does not
                // make the change tracker treat it as a key modification. The tracker rejects real
                // key changes on an entity that is attached to a context.
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int64 _Id;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                this.ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UserName");
            }
        }
        private System.String _UserName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                this.ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Password");
            }
        }
        private System.String _Password;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                this.ReportPropertyChanging("FullName");
                _FullName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FullName");
            }
        }
        private System.String _FullName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String DutyCode
        {
            get
            {
                return _DutyCode;
            }
            set
            {
                this.ReportPropertyChanging("DutyCode");
                _DutyCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DutyCode");
            }
        }
        private System.String _DutyCode;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String DepartmentCode
        {
            get
            {
                return _DepartmentCode;
            }
            set
            {
                this.ReportPropertyChanging("DepartmentCode");
                _DepartmentCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DepartmentCode");
            }
        }
        private System.String _DepartmentCode;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String Memo
        {
            get
            {
                return _Memo;
            }
            set
            {
                this.ReportPropertyChanging("Memo");
                _Memo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Memo");
            }
        }
        private System.String _Memo;
        
        /// <summary>
        /// A null RegTime means no registration time is stored. SetValidValue passes the nullable
        /// value through unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> RegTime
        {
            get
            {
                return _RegTime;
            }
            set
            {
                this.ReportPropertyChanging("RegTime");
                _RegTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RegTime");
            }
        }
        private Nullable<global::System.DateTime> _RegTime;
        
        /// <summary>
        /// LoginNumber is nullable, so null (no value) is distinct from 0 (no logins). Callers that
        /// increment it must handle the null case first.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> LoginNumber
        {
            get
            {
                return _LoginNumber;
            }
            set
            {
                this.ReportPropertyChanging("LoginNumber");
                _LoginNumber = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LoginNumber");
            }
        }
        private Nullable<global::System.Int64> _LoginNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastLoginTime
        {
            get
            {
                return _LastLoginTime;
            }
            set
            {
                this.ReportPropertyChanging("LastLoginTime");
                _LastLoginTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastLoginTime");
            }
        }
        private Nullable<global::System.DateTime> _LastLoginTime;
        
        /// <summary>
        /// RoleId completes the composite key. Because identity is (Id, RoleId), the same Id can
        /// appear in several entities with different RoleId values, such as (5, 1) and (5, 2), and
        /// the context tracks these as separate objects.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                // This is the same equality guard as on Id, so setting an unchanged RoleId raises
                // no change notifications.
                if (_RoleId != value)
                {
                    this.ReportPropertyChanging("RoleId");
                    _RoleId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RoleId");
                }
            }
        }
        private global::System.Int64 _RoleId;

        #endregion
    
    }
}
