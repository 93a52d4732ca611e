/*
 * Defines an Entity Framework entity for the GWOAModel type SysNew: a key, a nullable user id,
 * text fields, a nullable publication date, a nullable top flag, and a link to one SysUser. Each
 * scalar setter wraps its store in ReportPropertyChanging and ReportPropertyChanged, so the
 * ObjectContext change tracker and any PropertyChanged listeners see every edit. SysUser and
 * SysUserReference both reach the RelationshipManager under the association
 * GWOAModel.FK_SysNews_SysUser and role SysUser, so they read and write the same EntityReference.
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
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysNew")]
    public class SysNew : EntityObject
    {
        /// <summary>
        /// Builds an entity with only its key set; every other property keeps its default, which is
        /// null for the nullable ones. Because _Id starts at 0, CreateSysNew(0) fails the setter's
        /// equality check and raises no change events, while CreateSysNew(5) reports Id changing
        /// from 0 to 5.
        /// </summary>
        public static SysNew CreateSysNew(long id)
        {
            SysNew sysNew = new SysNew();
            sysNew.Id = id;
            return sysNew;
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
                // Only a real change is reported, because ReportPropertyChanging on a key property
                // of an entity the context already tracks throws; assigning the same Id again
                // stays harmless.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    // For a long, SetValidValue hands the value back unchanged.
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
                // Unlike Id, there is no equality check, so assigning the current value still
                // reports a change to the tracker and listeners.
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private Nullable<long> _UserId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CategoryCode
        {
            get
            {
                return _CategoryCode;
            }
            set
            {
                ReportPropertyChanging("CategoryCode");
                // The true argument allows null, so a null title is stored rather than rejected.
                _CategoryCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CategoryCode");
            }
        }
        private string _CategoryCode;
        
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
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PubDate
        {
            get
            {
                return _PubDate;
            }
            set
            {
                ReportPropertyChanging("PubDate");
                _PubDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PubDate");
            }
        }
        private Nullable<global::System.DateTime> _PubDate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Author
        {
            get
            {
                return _Author;
            }
            set
            {
                ReportPropertyChanging("Author");
                _Author = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Author");
            }
        }
        private string _Author;
        
        /// <summary>
        /// Three states: null while unset, otherwise true or false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> OnTop
        {
            get
            {
                return _OnTop;
            }
            set
            {
                ReportPropertyChanging("OnTop");
                _OnTop = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnTop");
            }
        }
        private Nullable<bool> _OnTop;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore stop XmlSerializer and SOAP serialization from following the
        /// link to the user and back. DataMember still includes it for DataContractSerializer,
        /// where IsReference on the class preserves shared references and cycles.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysNews_SysUser", "SysUser")]
        public SysUser SysUser
        {
            get
            {
                // Reads Value from the same EntityReference that SysUserReference returns; it is
                // null when no related user is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysNews_SysUser", "SysUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysNews_SysUser", "SysUser").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysUser> SysUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysNews_SysUser", "SysUser");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays; a non-null one
                // goes to InitializeRelatedReference, which attaches a deserialized reference to
                // this entity's relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysUser>("GWOAModel.FK_SysNews_SysUser", "SysUser", value);
                }
            }
        }

        #endregion
    }
}
