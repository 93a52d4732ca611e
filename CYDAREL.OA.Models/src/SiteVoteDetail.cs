/*
 * Models one recorded vote as an Entity Framework entity: a key Id, nullable VoteId and ItemId,
 * the vote time and an IP address string, plus links to one SiteVote and one SiteVoteItem. Each
 * scalar setter wraps its field write between ReportPropertyChanging and ReportPropertyChanged,
 * with the value passed through StructuralObject.SetValidValue, so an attached ObjectContext can
 * track the edit. The navigation properties keep no fields of their own. Each access asks the
 * RelationshipManager for the association by its full model name and role, so those strings must
 * match the GWOAModel metadata.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// The NamespaceName and Name tie this class to the SiteVoteDetail type in the GWOAModel
    /// conceptual model. IsReference=true makes the DataContract serializer write each object once
    /// and refer back to it. That lets the loop between a detail and SiteVoteItem.SiteVoteDetails
    /// be serialized.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SiteVoteDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SiteVoteDetail : EntityObject
    {
        /// <summary>
        /// 创建新的 SiteVoteDetail 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static SiteVoteDetail CreateSiteVoteDetail(global::System.Int64 id)
        {
            // Only the key is set. The other columns start null, no relationship is set, and the
            // new object is not attached to any context.
            SiteVoteDetail siteVoteDetail = new SiteVoteDetail();
            siteVoteDetail.Id = id;
            return siteVoteDetail;
        }

        private global::System.Int64 _Id;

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
                // Assigning the current key again raises no events. With _Id at 5, setting 5 does
                // nothing, while setting 6 raises Changing, stores 6 and raises Changed.
                if (_Id != value)
                {
                    // Changing must come before the write so the tracker can capture the original
                    // value; Changed afterwards records the property as modified.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        #region Primitive Properties

        private Nullable<global::System.Int64> _VoteId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> VoteId
        {
            get
            {
                return _VoteId;
            }
            set
            {
                // Unlike Id, there is no equality check, so assigning the value VoteId already
                // holds still raises both notifications.
                ReportPropertyChanging("VoteId");
                _VoteId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VoteId");
            }
        }

        private Nullable<global::System.Int64> _ItemId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> ItemId
        {
            get
            {
                return _ItemId;
            }
            set
            {
                ReportPropertyChanging("ItemId");
                // ItemId is stored apart from the SiteVoteItem navigation property below, and no
                // shown code copies one into the other.
                _ItemId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemId");
            }
        }

        private Nullable<global::System.DateTime> _VoteTime;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> VoteTime
        {
            get
            {
                return _VoteTime;
            }
            set
            {
                ReportPropertyChanging("VoteTime");
                // VoteTime stays null unless calling code assigns it; nothing here stamps the
                // current time.
                _VoteTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VoteTime");
            }
        }

        private global::System.String _IpAddress;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IpAddress
        {
            get
            {
                return _IpAddress;
            }
            set
            {
                ReportPropertyChanging("IpAddress");
                // The second argument, true, allows null. With false, SetValidValue would throw a
                // ConstraintException for a null string.
                _IpAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IpAddress");
            }
        }

        #endregion
    
        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from following this link,
        /// while DataMember still includes it in DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteVoteDetail_SiteVote", "SiteVote")]
        public SiteVote SiteVote
        {
            get
            {
                // Assigning Value replaces the single related SiteVote, and assigning null removes
                // the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteDetail_SiteVote", "SiteVote").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteDetail_SiteVote", "SiteVote").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can call Load or read IsLoaded and
        /// EntityKey. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SiteVote> SiteVoteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteDetail_SiteVote", "SiteVote");
            }
            set
            {
                // A null assignment is ignored and the current reference stays. A non-null one
                // goes to InitializeRelatedReference, which lets DataContract deserialization
                // restore the serialized reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteDetail_SiteVote", "SiteVote", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteVoteDetail_SiteVoteItem", "SiteVoteItem")]
        public SiteVoteItem SiteVoteItem
        {
            get
            {
                // Reads the single end of FK_SiteVoteDetail_SiteVoteItem.
                // SiteVoteItem.SiteVoteDetails is the other end of the same association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVoteItem>("GWOAModel.FK_SiteVoteDetail_SiteVoteItem", "SiteVoteItem").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVoteItem>("GWOAModel.FK_SiteVoteDetail_SiteVoteItem", "SiteVoteItem").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SiteVoteItem> SiteVoteItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVoteItem>("GWOAModel.FK_SiteVoteDetail_SiteVoteItem", "SiteVoteItem");
            }
            set
            {
                // As with SiteVoteReference, null is skipped so deserialization cannot wipe out an
                // existing reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SiteVoteItem>("GWOAModel.FK_SiteVoteDetail_SiteVoteItem", "SiteVoteItem", value);
                }
            }
        }

        #endregion
    }
}
