/*
 * Models one option of a site vote as an Entity Framework entity: key Id, nullable VoteId, Title
 * and Count, one reference to a SiteVote, and the collection of SiteVoteDetail rows that point at
 * it. Scalar setters go through ReportPropertyChanging, SetValidValue and ReportPropertyChanged,
 * and navigation members read and write through the RelationshipManager. SiteVoteDetails uses the
 * same FK_SiteVoteDetail_SiteVoteItem association as SiteVoteDetail.SiteVoteItem. Adding a detail
 * to this collection therefore sets that detail's reference in memory, and setting the reference
 * adds the detail here.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// IsReference=true lets the DataContract serializer handle the loop between this item and its
    /// detail rows without writing either twice.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SiteVoteItem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SiteVoteItem : EntityObject
    {
        /// <summary>
        /// 创建新的 SiteVoteItem 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static SiteVoteItem CreateSiteVoteItem(global::System.Int64 id)
        {
            // Title and VoteId start null, Count starts null rather than 0, and SiteVoteDetails
            // starts empty.
            SiteVoteItem siteVoteItem = new SiteVoteItem();
            siteVoteItem.Id = id;
            return siteVoteItem;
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
                // The guard makes reassigning the same key a no-op: at Id 3, setting 3 raises
                // nothing.
                if (_Id != value)
                {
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
                // No equality check here, so rewriting the same VoteId still raises both
                // notifications.
                ReportPropertyChanging("VoteId");
                _VoteId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VoteId");
            }
        }

        private global::System.String _Title;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                // Passing true lets Title be null; empty strings are also kept as they are.
                _Title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Title");
            }
        }

        private Nullable<global::System.Int32> _Count;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Count
        {
            get
            {
                return _Count;
            }
            set
            {
                // Count is stored as given. Nothing in this class changes it when rows join
                // SiteVoteDetails, so it does not follow that collection's size.
                ReportPropertyChanging("Count");
                _Count = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Count");
            }
        }

        #endregion
    
        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteVoteItem_SiteVote", "SiteVote")]
        public SiteVote SiteVote
        {
            get
            {
                // Assigning Value switches the item to another SiteVote, and assigning null
                // detaches it from any vote.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteItem_SiteVote", "SiteVote").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteItem_SiteVote", "SiteVote").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SiteVote> SiteVoteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteItem_SiteVote", "SiteVote");
            }
            set
            {
                // Null assignments are ignored. Non-null ones go to InitializeRelatedReference so
                // deserialization can restore the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SiteVote>("GWOAModel.FK_SiteVoteItem_SiteVote", "SiteVote", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteVoteDetail_SiteVoteItem", "SiteVoteDetail")]
        public EntityCollection<SiteVoteDetail> SiteVoteDetails
        {
            get
            {
                // Returns the live EntityCollection, not a copy. The role string is the singular
                // SiteVoteDetail although the property name is plural, and it must match the
                // model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SiteVoteDetail>("GWOAModel.FK_SiteVoteDetail_SiteVoteItem", "SiteVoteDetail");
            }
            set
            {
                // Null is ignored, so the collection is never replaced with nothing. Non-null
                // values go to InitializeRelatedCollection, which lets DataContract
                // deserialization restore the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SiteVoteDetail>("GWOAModel.FK_SiteVoteDetail_SiteVoteItem", "SiteVoteDetail", value);
                }
            }
        }

        #endregion
    }
}
