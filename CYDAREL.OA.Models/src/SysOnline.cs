/*
 * Defines an Entity Framework entity for the GWOAModel type SysOnline. It pairs a nullable user id
 * and menu id with a nullable ActiveTime, and links to one SysMenu and one SysUser. Scalar setters
 * report each edit to the change tracker through ReportPropertyChanging and ReportPropertyChanged.
 * Each link has two views, the related entity and its EntityReference, and both are fetched from
 * the RelationshipManager by the same association and role names. As a result, a change made
 * through one view shows through the other.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysOnline")]
    public class SysOnline : EntityObject
    {
        /// <summary>
        /// Sets only the key; UserId, MenuId and ActiveTime stay null until assigned.
        /// </summary>
        public static SysOnline CreateSysOnline(long id)
        {
            SysOnline sysOnline = new SysOnline();
            sysOnline.Id = id;
            return sysOnline;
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
                // Skips the change report when the key is unchanged, since reporting a key change
                // on a tracked entity throws.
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
        public Nullable<long> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // No equality guard here, so every assignment, even of the same value, raises the
                // changing and changed notifications.
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private Nullable<long> _UserId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ActiveTime
        {
            get
            {
                return _ActiveTime;
            }
            set
            {
                ReportPropertyChanging("ActiveTime");
                _ActiveTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActiveTime");
            }
        }
        private Nullable<global::System.DateTime> _ActiveTime;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> MenuId
        {
            get
            {
                return _MenuId;
            }
            set
            {
                ReportPropertyChanging("MenuId");
                _MenuId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MenuId");
            }
        }
        private Nullable<long> _MenuId;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Ignored by XmlSerializer and SOAP serialization but still a data member, so only
        /// DataContractSerializer carries the related menu.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysOnline_SysMenu", "SysMenu")]
        public SysMenu SysMenu
        {
            get
            {
                // Null when no SysMenu is attached or loaded for this row, even if MenuId holds a
                // value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMenu>("GWOAModel.FK_SysOnline_SysMenu", "SysMenu").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMenu>("GWOAModel.FK_SysOnline_SysMenu", "SysMenu").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysMenu> SysMenuReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMenu>("GWOAModel.FK_SysOnline_SysMenu", "SysMenu");
            }
            set
            {
                // Null is ignored so an existing reference is never cleared this way; a non-null
                // reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysMenu>("GWOAModel.FK_SysOnline_SysMenu", "SysMenu", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysOnline_SysUser", "SysUser")]
        public SysUser SysUser
        {
            get
            {
                // Uses the association FK_SysOnline_SysUser, separate from the one SysNew uses for
                // its own SysUser link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysOnline_SysUser", "SysUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysOnline_SysUser", "SysUser").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysUser> SysUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysOnline_SysUser", "SysUser");
            }
            set
            {
                // Same rule as SysMenuReference: null assignments leave the current reference in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysUser>("GWOAModel.FK_SysOnline_SysUser", "SysUser", value);
                }
            }
        }

        #endregion
    }
}
