#pragma warning disable 1591

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysMenuInRole")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class SysMenuInRole : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SysMenuInRole object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static SysMenuInRole CreateSysMenuInRole(long id)
        {
            SysMenuInRole sysMenuInRole = new SysMenuInRole();
            sysMenuInRole.Id = id;
            return sysMenuInRole;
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
        public global::System.Nullable<long> MenuId
        {
            get
            {
                return _MenuId;
            }
            set
            {
                ReportPropertyChanging("MenuId");
                _MenuId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MenuId");
            }
        }
        private global::System.Nullable<long> _MenuId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                ReportPropertyChanging("RoleId");
                _RoleId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private global::System.Nullable<long> _RoleId;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysMenuInRole_SysMenu", "SysMenu")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CYDAREL.OA.Models.SysMenu SysMenu
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CYDAREL.OA.Models.SysMenu>("GWOAModel.FK_SysMenuInRole_SysMenu", "SysMenu").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CYDAREL.OA.Models.SysMenu>("GWOAModel.FK_SysMenuInRole_SysMenu", "SysMenu").Value = value;
            }
        }    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<CYDAREL.OA.Models.SysMenu> SysMenuReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CYDAREL.OA.Models.SysMenu>("GWOAModel.FK_SysMenuInRole_SysMenu", "SysMenu");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CYDAREL.OA.Models.SysMenu>("GWOAModel.FK_SysMenuInRole_SysMenu", "SysMenu", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysMenuInRole_SysRole", "SysRole")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CYDAREL.OA.Models.SysRole SysRole
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CYDAREL.OA.Models.SysRole>("GWOAModel.FK_SysMenuInRole_SysRole", "SysRole").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CYDAREL.OA.Models.SysRole>("GWOAModel.FK_SysMenuInRole_SysRole", "SysRole").Value = value;
            }
        }    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<CYDAREL.OA.Models.SysRole> SysRoleReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CYDAREL.OA.Models.SysRole>("GWOAModel.FK_SysMenuInRole_SysRole", "SysRole");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CYDAREL.OA.Models.SysRole>("GWOAModel.FK_SysMenuInRole_SysRole", "SysRole", value);
                }
            }
        }
    
        #endregion
    }
}
