/*
 * Defines five Entity Framework entity classes of the GWOAModel model: an error record linked to a
 * user, a language, a word, the item that joins one word to one language, and a mail record with
 * its files and recipient rows. Every mapped scalar setter calls ReportPropertyChanging, then
 * StructuralObject.SetValidValue, then ReportPropertyChanged, so the change tracker sees each
 * write. Relationship properties hold no fields of their own. They read and write through the
 * RelationshipManager by association name and role, so those strings must match the model exactly.
 * Each static Create method returns an instance with its non-nullable members set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// Error record mapped to the SysErrorLog entity type. DataContract with IsReference set to
    /// true keeps object identity when a graph holding this record and its SysUser is serialized,
    /// so a shared user is written once, not repeated.
    /// </summary>
    [EdmEntityType(NamespaceName = "GWOAModel", Name = "SysErrorLog")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class SysErrorLog : EntityObject
    {
        /// <summary>
        /// Only the key is required because every other mapped column of this entity is nullable.
        /// The rest can be filled in afterwards.
        /// </summary>
        public static SysErrorLog CreateSysErrorLog(long id)
        {
            // The object initializer goes through the Id setter, so even construction runs the
            // change notification path.
            return new SysErrorLog { Id = id };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Assigning the same key again raises no notifications. Id is the only member in
                // this file guarded this way; every other setter notifies on each assignment, even
                // of an equal value.
                if (_Id != value)
                {
                    // Changing must come before the field write and Changed after it. The tracker
                    // records the original value at the first call and the new value at the
                    // second, so swapping the order would record the wrong original.
                    ReportPropertyChanging("Id");
                    // For a non-nullable value type, SetValidValue returns the value unchanged. It
                    // is called only to keep the same setter shape as the other columns.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private long _Id;
        /// <summary>
        /// Nullable column, so an error can be stored with no user id at all.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Unlike Id, there is no equality check here. Writing the current value again
                // still raises both notifications.
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }

        private Nullable<long> _UserId;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                ReportPropertyChanging("Message");
                // The true argument declares the column nullable, so null is stored as is. With
                // false, SetValidValue would throw on a null string instead.
                _Message = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Message");
            }
        }

        private string _Message;
        /// <summary>
        /// Source, RequestForm, RequestQueryString, TargetSite and StackTrace all use the same
        /// nullable string setter. No length or content check is applied in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Source
        {
            get
            {
                return _Source;
            }
            set
            {
                ReportPropertyChanging("Source");
                _Source = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Source");
            }
        }

        private string _Source;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string RequestForm
        {
            get
            {
                return _RequestForm;
            }
            set
            {
                ReportPropertyChanging("RequestForm");
                _RequestForm = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RequestForm");
            }
        }

        private string _RequestForm;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string RequestQueryString
        {
            get
            {
                return _RequestQueryString;
            }
            set
            {
                ReportPropertyChanging("RequestQueryString");
                _RequestQueryString = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RequestQueryString");
            }
        }

        private string _RequestQueryString;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string TargetSite
        {
            get
            {
                return _TargetSite;
            }
            set
            {
                ReportPropertyChanging("TargetSite");
                _TargetSite = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TargetSite");
            }
        }

        private string _TargetSite;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string StackTrace
        {
            get
            {
                return _StackTrace;
            }
            set
            {
                ReportPropertyChanging("StackTrace");
                _StackTrace = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StackTrace");
            }
        }

        private string _StackTrace;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
            }
        }

        private Nullable<global::System.DateTime> _CreatedOn;
        /// <summary>
        /// XmlIgnore and SoapIgnore stop the XML and SOAP serializers from walking into the related
        /// user. DataMember still lets the data contract serializer include it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("GWOAModel", "FK_SysErrorLog_SysUser", "SysUser")]
        public SysUser SysUser
        {
            get
            {
                // Value is the SysUser currently held by the reference. It is null when no user is
                // linked or the user has not been loaded, so code that needs the user should load
                // it first, for example through SysUserReference.Load().
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysErrorLog_SysUser", "SysUser").Value;
            }
            // Assigning a user links it through the relationship manager, and assigning null
            // clears the link. No field on this class is touched.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysErrorLog_SysUser", "SysUser").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, for Load, IsLoaded and EntityKey access.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<SysUser> SysUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysErrorLog_SysUser", "SysUser");
            }
            set
            {
                // A null assignment is silently ignored, so the current reference stays in place.
                // Only a non-null reference is passed to InitializeRelatedReference for this end
                // of FK_SysErrorLog_SysUser.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysUser>("GWOAModel.FK_SysErrorLog_SysUser", "SysUser", value);
                }
            }
        }
    }

    /// <summary>
    /// Language row. Its word items form the collection side of the
    /// FK_SysLanguageWordItem_SysLanguage association; each item points back to one language.
    /// </summary>
    [EdmEntityType(NamespaceName = "GWOAModel", Name = "SysLanguage")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class SysLanguage : EntityObject
    {
        /// <summary>
        /// Status is a non-nullable bool, so the factory takes it together with the key. An
        /// instance created without the factory would carry false for Status.
        /// </summary>
        public static SysLanguage CreateSysLanguage(long id, bool status)
        {
            return new SysLanguage { Id = id, Status = status };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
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
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private long _Id;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }

        private string _Name;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                ReportPropertyChanging("Remark");
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }

        private string _Remark;
        /// <summary>
        /// Nullable int with no ordering applied in this class. Anyone sorting languages by it must
        /// decide where null values go.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> SortNo
        {
            get
            {
                return _SortNo;
            }
            set
            {
                ReportPropertyChanging("SortNo");
                _SortNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortNo");
            }
        }

        private Nullable<int> _SortNo;
        /// <summary>
        /// This is the only non-key column of SysLanguage mapped with IsNullable false, which is
        /// why CreateSysLanguage requires it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }

        private bool _Status;
        /// <summary>
        /// Collection end of FK_SysLanguageWordItem_SysLanguage. The same association appears on
        /// SysLanguageWordItem as its SysLanguage property. Adding an item here and setting
        /// item.SysLanguage are two views of one link, which Entity Framework fixup keeps in step.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("GWOAModel", "FK_SysLanguageWordItem_SysLanguage", "SysLanguageWordItem")]
        public EntityCollection<SysLanguageWordItem> SysLanguageWordItems
        {
            get
            {
                // Returns the collection owned by the relationship manager. It is empty until it
                // is loaded or filled by a query that includes it, so an empty result does not
                // prove there are no items.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysLanguageWordItem>("GWOAModel.FK_SysLanguageWordItem_SysLanguage", "SysLanguageWordItem");
            }
            set
            {
                // Null is ignored and the existing collection is kept. A non-null collection is
                // passed to InitializeRelatedCollection for this end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysLanguageWordItem>("GWOAModel.FK_SysLanguageWordItem_SysLanguage", "SysLanguageWordItem", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Word row. Its items are reached through FK_SysLanguageWordItem_SysLanguageWord, an
    /// association separate from the one SysLanguage uses.
    /// </summary>
    [EdmEntityType(NamespaceName = "GWOAModel", Name = "SysLanguageWord")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class SysLanguageWord : EntityObject
    {
        /// <summary>
        /// Same pattern as CreateSysLanguage: the key plus the non-nullable Status.
        /// </summary>
        public static SysLanguageWord CreateSysLanguageWord(long id, bool status)
        {
            return new SysLanguageWord { Id = id, Status = status };
        }
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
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
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Category");
            }
        }
        private string _Category;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                ReportPropertyChanging("Remark");
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
        private string _Remark;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ContentType
        {
            get
            {
                return _ContentType;
            }
            set
            {
                ReportPropertyChanging("ContentType");
                _ContentType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ContentType");
            }
        }
        private string _ContentType;
        /// <summary>
        /// Besides Id, this is the only column of SysLanguageWord mapped as non-nullable.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private bool _Status;
        /// <summary>
        /// Collection end of FK_SysLanguageWordItem_SysLanguageWord. An item appears here for its
        /// word and, through the other association, under its language, so a single item sits in
        /// two collections at once.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("GWOAModel", "FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWordItem")]
        public EntityCollection<SysLanguageWordItem> SysLanguageWordItems
        {
            get
            {
                // This is the manager-owned collection, as with SysLanguage. It reads as empty
                // until loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysLanguageWordItem>("GWOAModel.FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWordItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysLanguageWordItem>("GWOAModel.FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWordItem", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Item that links one SysLanguageWord to one SysLanguage and carries Content. It is the
    /// single-reference side of both associations. For example, a word present in two languages has
    /// two item rows, each linked to that word and to a different language.
    /// </summary>
    [EdmEntityType(NamespaceName = "GWOAModel", Name = "SysLanguageWordItem")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class SysLanguageWordItem : EntityObject
    {
        /// <summary>
        /// Only the key is required. WordId, LanguageId and Content are all nullable.
        /// </summary>
        public static SysLanguageWordItem CreateSysLanguageWordItem(long id)
        {
            return new SysLanguageWordItem { Id = id };
        }
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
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
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;
        /// <summary>
        /// Plain nullable scalar written on its own. Nothing in this class copies values between
        /// WordId and the SysLanguageWord navigation property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> WordId
        {
            get
            {
                return _WordId;
            }
            set
            {
                ReportPropertyChanging("WordId");
                _WordId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WordId");
            }
        }
        private Nullable<long> _WordId;
        /// <summary>
        /// Like WordId, this is set independently of the SysLanguage navigation property within
        /// this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> LanguageId
        {
            get
            {
                return _LanguageId;
            }
            set
            {
                ReportPropertyChanging("LanguageId");
                _LanguageId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LanguageId");
            }
        }
        private Nullable<long> _LanguageId;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Content
        {
            get
            {
                return _Content;
            }
            set
            {
                ReportPropertyChanging("Content");
                _Content = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Content");
            }
        }
        private string _Content;
        /// <summary>
        /// Reference end pointing back to the language. Reading it gives null when no language is
        /// linked or the language has not been loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("GWOAModel", "FK_SysLanguageWordItem_SysLanguage", "SysLanguage")]
        public SysLanguage SysLanguage
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysLanguage>("GWOAModel.FK_SysLanguageWordItem_SysLanguage", "SysLanguage").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysLanguage>("GWOAModel.FK_SysLanguageWordItem_SysLanguage", "SysLanguage").Value = value;
            }
        }
        /// <summary>
        /// Use this reference to call Load or check IsLoaded before relying on SysLanguage.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<SysLanguage> SysLanguageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysLanguage>("GWOAModel.FK_SysLanguageWordItem_SysLanguage", "SysLanguage");
            }
            set
            {
                // A null assignment does nothing. A non-null reference is initialized as this end
                // of FK_SysLanguageWordItem_SysLanguage.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysLanguage>("GWOAModel.FK_SysLanguageWordItem_SysLanguage", "SysLanguage", value);
                }
            }
        }
        /// <summary>
        /// Second reference end, pointing to the word. Linking an item to a word makes it appear in
        /// that word's SysLanguageWordItems through relationship fixup.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("GWOAModel", "FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWord")]
        public SysLanguageWord SysLanguageWord
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysLanguageWord>("GWOAModel.FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWord").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysLanguageWord>("GWOAModel.FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWord").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<SysLanguageWord> SysLanguageWordReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysLanguageWord>("GWOAModel.FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWord");
            }
            set
            {
                // Same null rule as the other reference setters: null is skipped, and anything
                // else goes to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysLanguageWord>("GWOAModel.FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWord", value);
                }
            }
        }
    }

    /// <summary>
    /// Mail record. Besides its mapped columns, it carries unmapped helpers: DeptUserNames,
    /// AttachmentList and UserList. These have no EdmScalarProperty and no DataMember, so the
    /// context never stores them and the data contract serializer never writes them.
    /// </summary>
    [EdmEntityType(NamespaceName = "GWOAModel", Name = "SysMail")]
    [DataContract(IsReference = true)]
    [Serializable]
    public class SysMail : EntityObject
    {

        /// <summary>
        /// Only the key is required. Every other mapped column of SysMail is nullable.
        /// </summary>
        public static SysMail CreateSysMail(long id)
        {
            return new SysMail { Id = id };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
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
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }

        private long _Id;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }

        private Nullable<long> _UserId;
        /// <summary>
        /// Stored as a single string, not a collection. This class never splits or validates it,
        /// and it is not kept in step with SysMailUsers.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UserIds
        {
            get
            {
                return _UserIds;
            }
            set
            {
                ReportPropertyChanging("UserIds");
                _UserIds = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserIds");
            }
        }

        private string _UserIds;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UserNames
        {
            get
            {
                return _UserNames;
            }
            set
            {
                ReportPropertyChanging("UserNames");
                _UserNames = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserNames");
            }
        }

        private string _UserNames;
        /// <summary>
        /// DeptIds and DeptNames are stored as separate text columns. Nothing here checks that they
        /// list the same departments in the same order.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string DeptIds
        {
            get
            {
                return _DeptIds;
            }
            set
            {
                ReportPropertyChanging("DeptIds");
                _DeptIds = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeptIds");
            }
        }

        private string _DeptIds;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string DeptNames
        {
            get
            {
                return _DeptNames;
            }
            set
            {
                ReportPropertyChanging("DeptNames");
                _DeptNames = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeptNames");
            }
        }

        private string _DeptNames;
        /// <summary>
        /// 接收人员和部门用来展示的名字
        /// </summary>
        public string DeptUserNames
        {
            // Read-only and computed on every read. With no setter, EdmScalarProperty or
            // DataMember, it is never stored and never data-contract serialized.
            get
            {
                // A comma is added only when both parts are non-empty. For example, DeptNames
                // "Sales" with UserNames "Ann" gives "Sales,Ann". Null DeptNames with "Ann" takes
                // this branch and gives "Ann", because concatenating null adds nothing. Both null
                // gives an empty string, never null.
                if (string.IsNullOrEmpty(DeptNames) || string.IsNullOrEmpty(UserNames))
                    return DeptNames + UserNames;
                else
                    return DeptNames + "," + UserNames;
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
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
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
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
        /// <summary>
        /// Nullable byte, so values range from 0 to 255 when set. No range or meaning is enforced
        /// in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<byte> ImportantLevel
        {
            get
            {
                return _ImportantLevel;
            }
            set
            {
                ReportPropertyChanging("ImportantLevel");
                _ImportantLevel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ImportantLevel");
            }
        }

        private Nullable<byte> _ImportantLevel;
        /// <summary>
        /// IsSent, FinishStatus, SaveTime and SentTime are independent columns. No setter here
        /// updates the others, so a caller marking a mail as sent must assign each one it needs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> IsSent
        {
            get
            {
                return _IsSent;
            }
            set
            {
                ReportPropertyChanging("IsSent");
                _IsSent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSent");
            }
        }

        private Nullable<bool> _IsSent;
        /// <summary>
        /// Also a nullable byte from 0 to 255, with no permitted values checked in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<byte> FinishStatus
        {
            get
            {
                return _FinishStatus;
            }
            set
            {
                ReportPropertyChanging("FinishStatus");
                _FinishStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FinishStatus");
            }
        }

        private Nullable<byte> _FinishStatus;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> SaveTime
        {
            get
            {
                return _SaveTime;
            }
            set
            {
                ReportPropertyChanging("SaveTime");
                _SaveTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SaveTime");
            }
        }

        private Nullable<global::System.DateTime> _SaveTime;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> SentTime
        {
            get
            {
                return _SentTime;
            }
            set
            {
                ReportPropertyChanging("SentTime");
                _SentTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentTime");
            }
        }

        private Nullable<global::System.DateTime> _SentTime;

        /// <summary>
        /// 邮件附件
        /// </summary>
        public System.Collections.Generic.List<SysMailFile> AttachmentList { get; set; }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<bool> Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                ReportPropertyChanging("Visible");
                _Visible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Visible");
            }
        }

        private Nullable<bool> _Visible;
        /// <summary>
        /// A stored count kept apart from SysMailFiles and AttachmentList. This class does not
        /// recompute it when files change, so the count and the real file rows can differ unless
        /// the caller updates both.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> AttachmentCount
        {
            get
            {
                return _AttachmentCount;
            }
            set
            {
                ReportPropertyChanging("AttachmentCount");
                _AttachmentCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AttachmentCount");
            }
        }

        private Nullable<int> _AttachmentCount;
        /// <summary>
        /// Mapped file collection through FK_SysMailFile_SysMail. It is separate from the unmapped
        /// AttachmentList, and neither is copied into the other here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("GWOAModel", "FK_SysMailFile_SysMail", "SysMailFile")]
        public EntityCollection<SysMailFile> SysMailFiles
        {
            get
            {
                // Manager-owned collection that stays empty until loaded, so check IsLoaded or
                // call Load before counting files.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysMailFile>("GWOAModel.FK_SysMailFile_SysMail", "SysMailFile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysMailFile>("GWOAModel.FK_SysMailFile_SysMail", "SysMailFile", value);
                }
            }
        }
        /// <summary>
        /// Per-recipient rows through FK_SysMailUser_SysMail. UserList is a different, unmapped
        /// list; filling one does not fill the other.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("GWOAModel", "FK_SysMailUser_SysMail", "SysMailUser")]
        public EntityCollection<SysMailUser> SysMailUsers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysMailUser>("GWOAModel.FK_SysMailUser_SysMail", "SysMailUser");
            }
            set
            {
                // As with the other collection setters, null is ignored and a non-null collection
                // is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysMailUser>("GWOAModel.FK_SysMailUser_SysMail", "SysMailUser", value);
                }
            }
        }

        /// <summary>
        /// 收件人
        /// </summary>
        public System.Collections.Generic.List<v_SysUserMail> UserList { get; set; }
    }
}
