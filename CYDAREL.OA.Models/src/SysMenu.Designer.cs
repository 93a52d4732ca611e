#pragma warning disable 1591

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysMenu")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class SysMenu : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SysMenu object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="menuId">Initial value of the MenuId property.</param>
        /// <param name="menuName">Initial value of the MenuName property.</param>
        public static SysMenu CreateSysMenu(long id, string menuId, string menuName)
        {
            SysMenu sysMenu = new SysMenu();
            sysMenu.Id = id;
            sysMenu.MenuId = menuId;
            sysMenu.MenuName = menuName;
            return sysMenu;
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MenuId
        {
            get
            {
                return _MenuId;
            }
            set
            {
                ReportPropertyChanging("MenuId");
                _MenuId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MenuId");
            }
        }
        private string _MenuId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MenuName
        {
            get
            {
                return _MenuName;
            }
            set
            {
                ReportPropertyChanging("MenuName");
                _MenuName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MenuName");
            }
        }
        private string _MenuName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NavigateUrl
        {
            get
            {
                return _NavigateUrl;
            }
            set
            {
                ReportPropertyChanging("NavigateUrl");
                _NavigateUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NavigateUrl");
            }
        }
        private string _NavigateUrl;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Target
        {
            get
            {
                return _Target;
            }
            set
            {
                ReportPropertyChanging("Target");
                _Target = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Target");
            }
        }
        private string _Target;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> SortId
        {
            get
            {
                return _SortId;
            }
            set
            {
                ReportPropertyChanging("SortId");
                _SortId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortId");
            }
        }
        private global::System.Nullable<int> _SortId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsValidate
        {
            get
            {
                return _IsValidate;
            }
            set
            {
                ReportPropertyChanging("IsValidate");
                _IsValidate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsValidate");
            }
        }
        private global::System.Nullable<bool> _IsValidate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsShow
        {
            get
            {
                return _IsShow;
            }
            set
            {
                ReportPropertyChanging("IsShow");
                _IsShow = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsShow");
            }
        }
        private global::System.Nullable<bool> _IsShow;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IconName
        {
            get
            {
                return _IconName;
            }
            set
            {
                ReportPropertyChanging("IconName");
                _IconName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IconName");
            }
        }
        private string _IconName;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysMenuInRole_SysMenu", "SysMenuInRole")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CYDAREL.OA.Models.SysMenuInRole> SysMenuInRoles
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CYDAREL.OA.Models.SysMenuInRole>("GWOAModel.FK_SysMenuInRole_SysMenu", "SysMenuInRole");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CYDAREL.OA.Models.SysMenuInRole>("GWOAModel.FK_SysMenuInRole_SysMenu", "SysMenuInRole", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysOnline_SysMenu", "SysOnline")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CYDAREL.OA.Models.SysOnline> SysOnlines
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CYDAREL.OA.Models.SysOnline>("GWOAModel.FK_SysOnline_SysMenu", "SysOnline");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CYDAREL.OA.Models.SysOnline>("GWOAModel.FK_SysOnline_SysMenu", "SysOnline", value);
                }
            }
        }
    
        #endregion
    }
}
