/*
 * Defines an Entity Framework entity for the GWOAModel type SysRole with a key, a name, a memo and
 * a nullable creation time. It exposes two one-to-many collections, SysMenuInRoles and
 * SysUserInRoles, each read from the RelationshipManager by its association name. Scalar setters
 * report each edit through ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * records it.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysRole")]
    public class SysRole : EntityObject
    {
        /// <summary>
        /// Sets only the key; RoleName, Memo and CreateTime stay null.
        /// </summary>
        public static SysRole CreateSysRole(long id)
        {
            SysRole sysRole = new SysRole();
            sysRole.Id = id;
            return sysRole;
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
                // The equality check keeps a same-value assignment from reporting a key change,
                // which would throw on an entity the context tracks.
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
        public string RoleName
        {
            get
            {
                return _RoleName;
            }
            set
            {
                ReportPropertyChanging("RoleName");
                // Nullable string: true lets null through unchanged.
                _RoleName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RoleName");
            }
        }
        private string _RoleName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Memo
        {
            get
            {
                return _Memo;
            }
            set
            {
                ReportPropertyChanging("Memo");
                _Memo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Memo");
            }
        }
        private string _Memo;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreateTime
        {
            get
            {
                return _CreateTime;
            }
            set
            {
                ReportPropertyChanging("CreateTime");
                _CreateTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateTime");
            }
        }
        private Nullable<global::System.DateTime> _CreateTime;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Hidden from XmlSerializer and SOAP serialization to avoid following the role into its
        /// links and back; DataContractSerializer still includes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysMenuInRole_SysRole", "SysMenuInRole")]
        public EntityCollection<SysMenuInRole> SysMenuInRoles
        {
            get
            {
                // Returns the manager's EntityCollection for FK_SysMenuInRole_SysRole; on a new
                // role it is empty rather than null, so Add can be called at once.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysMenuInRole>("GWOAModel.FK_SysMenuInRole_SysRole", "SysMenuInRole");
            }
            set
            {
                // Null is ignored; a non-null collection is attached with
                // InitializeRelatedCollection, which is how a deserialized collection joins this
                // entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysMenuInRole>("GWOAModel.FK_SysMenuInRole_SysRole", "SysMenuInRole", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysUserInRole_SysRole", "SysUserInRole")]
        public EntityCollection<SysUserInRole> SysUserInRoles
        {
            get
            {
                // Same pattern for the FK_SysUserInRole_SysRole association; items added here
                // belong to that relationship only.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysUserInRole>("GWOAModel.FK_SysUserInRole_SysRole", "SysUserInRole");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysUserInRole>("GWOAModel.FK_SysUserInRole_SysRole", "SysUserInRole", value);
                }
            }
        }

        #endregion
    }
}
