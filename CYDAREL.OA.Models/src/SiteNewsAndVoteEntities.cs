/*
 * Defines four Entity Framework entity classes for site news, news attachments, news categories
 * and site votes, mapped to the GWOAModel conceptual model. Each class derives from EntityObject.
 * Every mapped setter wraps the write in ReportPropertyChanging and ReportPropertyChanged so the
 * object context's change tracker and any PropertyChanged listeners see the edit. Related entities
 * are never stored in fields; navigation properties ask the entity's RelationshipManager for the
 * related end by relationship name and role. SiteNew and SiteNewsAttachment are the two ends of
 * FK_SiteNewsAttachment_SiteNews, and SiteVote owns two collections through its own relationships.
 */
using System;

namespace CYDAREL.OA.Models
{
	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SiteNew")]
	public class SiteNew : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new SiteNew object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		/// <param name="categoryId">Initial value of the CategoryId property.</param>
		/// <param name="title">Initial value of the Title property.</param>
		public static SiteNew CreateSiteNew(global::System.Int64 id, global::System.String categoryId, global::System.String title)
		{
			// The factory builds a detached SiteNew and sets only the three non-nullable members;
			// the others stay null until assigned. Each value goes through its property setter
			// rather than the field, so the setters' null checks run here too.
			SiteNew siteNew = new SiteNew();
			siteNew.Id = id;
			// If categoryId or title is null, the setter throws at this point and the half-built
			// object is never returned to the caller.
			siteNew.CategoryId = categoryId;
			siteNew.Title = title;
			return siteNew;
		}

		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// The equality guard skips the change reports when the key is reassigned its
				// current value. Once the entity is attached, Entity Framework refuses changes to
				// key properties, so without this guard even a no-op assignment of the same Id
				// could throw.
				if (_Id != value)
				{
					// Reporting before the write lets the change tracker capture the original
					// value; reversing the order would record the new value as the original.
					ReportPropertyChanging("Id");
					// A non-nullable Int64 has nothing for SetValidValue to reject, so the value
					// is stored unchanged; the call keeps every setter on the same pattern.
					_Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					// Reporting after the write marks Id as changed and raises PropertyChanged
					// with the value already in place.
					ReportPropertyChanged("Id");
				}
			}
		}
		/// <summary>
		/// Backing field for the entity key; it holds 0 until the factory, a caller or the
		/// materializer sets it.
		/// </summary>
		private global::System.Int64 _Id;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String CategoryId
		{
			get
			{
				return _CategoryId;
			}
			set
			{
				// Unlike Id, this setter has no equality guard, so every assignment goes through
				// both change reports, even one that repeats the current value.
				ReportPropertyChanging("CategoryId");
				// Passing false makes SetValidValue throw on null. The throw happens after
				// ReportPropertyChanging but before the field is written, so _CategoryId keeps its
				// old value and ReportPropertyChanged is never reached.
				_CategoryId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CategoryId");
			}
		}
		private global::System.String _CategoryId;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Title
		{
			get
			{
				return _Title;
			}
			set
			{
				ReportPropertyChanging("Title");
				// Title is required in the same way as CategoryId: null throws here and leaves the
				// previous title in place.
				_Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Title");
			}
		}
		private global::System.String _Title;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String ShortDescription
		{
			get
			{
				return _ShortDescription;
			}
			set
			{
				ReportPropertyChanging("ShortDescription");
				// Passing true allows null, so a news item may have no short description; an empty
				// string is stored as given, distinct from null.
				_ShortDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ShortDescription");
			}
		}
		private global::System.String _ShortDescription;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				ReportPropertyChanging("Description");
				_Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String SmallImageUrl
		{
			get
			{
				return _SmallImageUrl;
			}
			set
			{
				ReportPropertyChanging("SmallImageUrl");
				_SmallImageUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("SmallImageUrl");
			}
		}
		private global::System.String _SmallImageUrl;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String ImageUrl
		{
			get
			{
				return _ImageUrl;
			}
			set
			{
				ReportPropertyChanging("ImageUrl");
				_ImageUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ImageUrl");
			}
		}
		private global::System.String _ImageUrl;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.DateTime> PubTime
		{
			get
			{
				return _PubTime;
			}
			set
			{
				ReportPropertyChanging("PubTime");
				// Null means no publish time is set; the nullable overload stores the value
				// without any range or time zone adjustment in this code.
				_PubTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("PubTime");
			}
		}
		/// <summary>
		/// Starts as null on a new object, so a SiteNew built by the factory has no publish time
		/// until one is assigned.
		/// </summary>
		private Nullable<global::System.DateTime> _PubTime;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Author
		{
			get
			{
				return _Author;
			}
			set
			{
				ReportPropertyChanging("Author");
				_Author = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Author");
			}
		}
		private global::System.String _Author;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> ReadCount
		{
			get
			{
				return _ReadCount;
			}
			set
			{
				ReportPropertyChanging("ReadCount");
				// No range check is made, so any Int64 including a negative one is accepted, and
				// null is kept distinct from zero.
				_ReadCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ReadCount");
			}
		}
		private Nullable<global::System.Int64> _ReadCount;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Boolean> OnTop
		{
			get
			{
				return _OnTop;
			}
			set
			{
				ReportPropertyChanging("OnTop");
				// OnTop is a three-state flag: true, false, or null when never set. Callers
				// testing it must decide how null is treated.
				_OnTop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("OnTop");
			}
		}
		private Nullable<global::System.Boolean> _OnTop;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Boolean> IsImageNews
		{
			get
			{
				return _IsImageNews;
			}
			set
			{
				ReportPropertyChanging("IsImageNews");
				// Same three-state rule as OnTop applies to IsImageNews.
				_IsImageNews = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsImageNews");
			}
		}
		private Nullable<global::System.Boolean> _IsImageNews;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> SpaceId
		{
			get
			{
				return _SpaceId;
			}
			set
			{
				ReportPropertyChanging("SpaceId");
				// SpaceId is optional; null is accepted and stored as is.
				_SpaceId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SpaceId");
			}
		}
		private Nullable<global::System.Int64> _SpaceId;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
    	[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteNewsAttachment_SiteNews", "SiteNewsAttachment")]
		public global::System.Data.Objects.DataClasses.EntityCollection<SiteNewsAttachment> SiteNewsAttachments
		{
			get
			{
				// The getter holds no field; it asks the RelationshipManager for the collection
				// end of FK_SiteNewsAttachment_SiteNews whose role is SiteNewsAttachment. The name
				// here is namespace-qualified while the attribute above uses the bare name, and
				// both must name the same association. SiteNewsAttachment.SiteNew walks the same
				// association from the other end with role SiteNews.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SiteNewsAttachment>("GWOAModel.FK_SiteNewsAttachment_SiteNews", "SiteNewsAttachment");
			}
			set
			{
				// A null assignment is ignored, so the collection can't be cleared by setting it
				// to null. A non-null collection is handed to InitializeRelatedCollection so an
				// existing collection, such as one produced by deserialization, can be bound to
				// this entity.
				if ((value != null))
				{
                	((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SiteNewsAttachment>("GWOAModel.FK_SiteNewsAttachment_SiteNews", "SiteNewsAttachment", value);
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SiteNewsAttachment")]
	public class SiteNewsAttachment : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new SiteNewsAttachment object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		public static SiteNewsAttachment CreateSiteNewsAttachment(global::System.Int64 id)
		{
			// Only the key is required for an attachment; NewsId, Name, Url and the other fields
			// start as null.
			SiteNewsAttachment siteNewsAttachment = new SiteNewsAttachment();
			siteNewsAttachment.Id = id;
			return siteNewsAttachment;
		}

		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// Same same-value guard as SiteNew.Id, so reassigning the current key never
				// reaches the change reports.
				if (_Id != value)
				{
					ReportPropertyChanging("Id");
					_Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("Id");
				}
			}
		}
		private global::System.Int64 _Id;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> NewsId
		{
			get
			{
				return _NewsId;
			}
			set
			{
				ReportPropertyChanging("NewsId");
				// This setter writes only the scalar NewsId; nothing in it reads or changes the
				// SiteNew navigation property or SiteNewReference.
				_NewsId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NewsId");
			}
		}
		private Nullable<global::System.Int64> _NewsId;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				_Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String ContentType
		{
			get
			{
				return _ContentType;
			}
			set
			{
				ReportPropertyChanging("ContentType");
				// ContentType is optional and accepted as given; no format check is made here.
				_ContentType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ContentType");
			}
		}
		private global::System.String _ContentType;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> ContentLength
		{
			get
			{
				return _ContentLength;
			}
			set
			{
				ReportPropertyChanging("ContentLength");
				// ContentLength is optional and not range-checked, so null, zero or a negative
				// number are all stored as given.
				_ContentLength = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ContentLength");
			}
		}
		private Nullable<global::System.Int64> _ContentLength;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Url
		{
			get
			{
				return _Url;
			}
			set
			{
				ReportPropertyChanging("Url");
				// Url is optional; null is allowed and no format check is made.
				_Url = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Url");
			}
		}
		private global::System.String _Url;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.DateTime> CreatedOn
		{
			get
			{
				return _CreatedOn;
			}
			set
			{
				ReportPropertyChanging("CreatedOn");
				// CreatedOn is optional; nothing in this class fills it in, so it stays null
				// unless a caller or the store supplies it.
				_CreatedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("CreatedOn");
			}
		}
		private Nullable<global::System.DateTime> _CreatedOn;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
    	[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteNewsAttachment_SiteNews", "SiteNews")]
		public SiteNew SiteNew
		{
			get
			{
				// Returns the Value of the SiteNews end of the association; this is null when no
				// news item is related or the reference has not been loaded.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteNew>("GWOAModel.FK_SiteNewsAttachment_SiteNews", "SiteNews").Value;
			}
			// Assigning a SiteNew sets the reference's Value, and assigning null clears the
			// relationship on the attachment side.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteNew>("GWOAModel.FK_SiteNewsAttachment_SiteNews", "SiteNews").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityReference<SiteNew> SiteNewReference
		{
			// Returns the EntityReference itself rather than the related entity, giving access to
			// members such as Load, IsLoaded and EntityKey. It is hidden from designers by
			// BrowsableAttribute(false).
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteNew>("GWOAModel.FK_SiteNewsAttachment_SiteNews", "SiteNews");
			}
			set
			{
				// As with the collection setters, a null reference is ignored; a non-null one is
				// bound to this entity through InitializeRelatedReference.
				if ((value != null))
				{
                	((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SiteNew>("GWOAModel.FK_SiteNewsAttachment_SiteNews", "SiteNews", value);
				}
			}
		}

		#endregion
	}
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SiteNewsCategory")]
	public class SiteNewsCategory : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new SiteNewsCategory object.
		/// </summary>
		/// <param name="id">Initial value of the Id property.</param>
		/// <param name="categoryId">Initial value of the CategoryId property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		public static SiteNewsCategory CreateSiteNewsCategory(global::System.Int64 id, global::System.String categoryId, global::System.String name)
		{
			// Sets the three required members through their setters, so a null categoryId or name
			// throws before the category is returned.
			SiteNewsCategory siteNewsCategory = new SiteNewsCategory();
			siteNewsCategory.Id = id;
			siteNewsCategory.CategoryId = categoryId;
			siteNewsCategory.Name = name;
			return siteNewsCategory;
		}

		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// Same key guard as the other entities: an assignment equal to the current Id
				// skips both change reports.
				if (_Id != value)
				{
					ReportPropertyChanging("Id");
					_Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("Id");
				}
			}
		}
		private global::System.Int64 _Id;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String CategoryId
		{
			get
			{
				return _CategoryId;
			}
			set
			{
				ReportPropertyChanging("CategoryId");
				// CategoryId is required; null throws and leaves the stored value unchanged.
				// NameWithPrefix reads its length, so it is expected to be set before that
				// property is read.
				_CategoryId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CategoryId");
			}
		}
		private global::System.String _CategoryId;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				// Name is required in the same way; NameWithPrefix appends it to the prefix it
				// builds.
				_Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int32> SortNo
		{
			get
			{
				return _SortNo;
			}
			set
			{
				ReportPropertyChanging("SortNo");
				// SortNo is optional and unchecked, so null, zero and negative numbers are stored
				// as given.
				_SortNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SortNo");
			}
		}
		private Nullable<global::System.Int32> _SortNo;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Boolean> NeedAttachment
		{
			get
			{
				return _NeedAttachment;
			}
			set
			{
				ReportPropertyChanging("NeedAttachment");
				// NeedAttachment, NeedImage, NeedShortDescription and NeedSmallImageUrl are
				// three-state flags; null is kept distinct from false and nothing in this class
				// enforces them against SiteNew data.
				_NeedAttachment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NeedAttachment");
			}
		}
		private Nullable<global::System.Boolean> _NeedAttachment;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Boolean> NeedImage
		{
			get
			{
				return _NeedImage;
			}
			set
			{
				ReportPropertyChanging("NeedImage");
				_NeedImage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NeedImage");
			}
		}
		private Nullable<global::System.Boolean> _NeedImage;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Boolean> NeedShortDescription
		{
			get
			{
				return _NeedShortDescription;
			}
			set
			{
				ReportPropertyChanging("NeedShortDescription");
				_NeedShortDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NeedShortDescription");
			}
		}
		private Nullable<global::System.Boolean> _NeedShortDescription;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Boolean> NeedSmallImageUrl
		{
			get
			{
				return _NeedSmallImageUrl;
			}
			set
			{
				ReportPropertyChanging("NeedSmallImageUrl");
				// NeedSmallImageUrl follows the same nullable flag pattern as the other Need
				// properties above.
				_NeedSmallImageUrl = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NeedSmallImageUrl");
			}
		}
		private Nullable<global::System.Boolean> _NeedSmallImageUrl;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> SpaceId
		{
			get
			{
				return _SpaceId;
			}
			set
			{
				ReportPropertyChanging("SpaceId");
				// SpaceId is optional here as on SiteNew; null is accepted.
				_SpaceId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SpaceId");
			}
		}
		private Nullable<global::System.Int64> _SpaceId;

		#endregion

		/// <summary>
		/// A computed, read-only property with no EDM or DataMember attribute, so it is not mapped
		/// to the store and is not written by the data contract serializer.
		/// </summary>
		public string NameWithPrefix
		{
			get
			{
				// Picks a prefix from the length of CategoryId alone: more than 4 characters gives
				// two markers, 3 or 4 gives one, and 2 or fewer gives none. For example, a
				// CategoryId of length 6 with Name "Sports" yields "├─├─Sports", length 4 yields
				// "├─Sports", and length 2 yields "Sports".
				if (CategoryId.Length > 4) return "├─├─" + Name;
				else if (CategoryId.Length > 2) return "├─" + Name;
				else return Name;
			}
		}
    }
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SiteVote")]
	public class SiteVote : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
        /// <summary>
        /// Create a new SiteVote object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static SiteVote CreateSiteVote(global::System.Int64 id)
        {
            // Only the key is set; Title, the time window and every other field start as null.
            SiteVote siteVote = new SiteVote();
            siteVote.Id = id;
            return siteVote;
        }

		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int64 Id
		{
			get
			{
				return _Id;
			}
			set
			{
				// Same same-value guard on the key as the other entities.
				if (_Id != value)
				{
					ReportPropertyChanging("Id");
					_Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("Id");
				}
			}
		}
		private global::System.Int64 _Id;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> DepartmentId
		{
			get
			{
				return _DepartmentId;
			}
			set
			{
				ReportPropertyChanging("DepartmentId");
				_DepartmentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DepartmentId");
			}
		}
		private Nullable<global::System.Int64> _DepartmentId;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Title
		{
			get
			{
				return _Title;
			}
			set
			{
				ReportPropertyChanging("Title");
				// Unlike SiteNew.Title, a vote's Title is nullable, so null is accepted here
				// without an exception.
				_Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Title");
			}
		}
		private global::System.String _Title;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int32> MaxSelect
		{
			get
			{
				return _MaxSelect;
			}
			set
			{
				ReportPropertyChanging("MaxSelect");
				// MaxSelect is optional, and this setter does no range check, so zero, a negative
				// number or null are all stored as given.
				_MaxSelect = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MaxSelect");
			}
		}
		private Nullable<global::System.Int32> _MaxSelect;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				ReportPropertyChanging("Description");
				_Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.DateTime> BeginTime
		{
			get
			{
				return _BeginTime;
			}
			set
			{
				ReportPropertyChanging("BeginTime");
				// BeginTime is stored without being compared to EndTime, so this class does not
				// prevent a window that ends before it begins.
				_BeginTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("BeginTime");
			}
		}
		private Nullable<global::System.DateTime> _BeginTime;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.DateTime> EndTime
		{
			get
			{
				return _EndTime;
			}
			set
			{
				ReportPropertyChanging("EndTime");
				// EndTime is optional and independent of BeginTime in this class; either may be
				// null on its own.
				_EndTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("EndTime");
			}
		}
		private Nullable<global::System.DateTime> _EndTime;
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Boolean> OnTop
		{
			get
			{
				return _OnTop;
			}
			set
			{
				ReportPropertyChanging("OnTop");
				// OnTop on a vote is a three-state flag like the one on SiteNew.
				_OnTop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("OnTop");
			}
		}
		private Nullable<global::System.Boolean> _OnTop;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
    	[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteVoteDetail_SiteVote", "SiteVoteDetail")]
		public global::System.Data.Objects.DataClasses.EntityCollection<SiteVoteDetail> SiteVoteDetails
		{
			get
			{
				// Resolves the collection end of FK_SiteVoteDetail_SiteVote with role
				// SiteVoteDetail through the RelationshipManager; no list is held in this class.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SiteVoteDetail>("GWOAModel.FK_SiteVoteDetail_SiteVote", "SiteVoteDetail");
			}
			set
			{
				// A null assignment is ignored; a non-null collection is bound to this vote
				// through InitializeRelatedCollection.
				if ((value != null))
				{
                	((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SiteVoteDetail>("GWOAModel.FK_SiteVoteDetail_SiteVote", "SiteVoteDetail", value);
				}
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
    	[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SiteVoteItem_SiteVote", "SiteVoteItem")]
		public global::System.Data.Objects.DataClasses.EntityCollection<SiteVoteItem> SiteVoteItems
		{
			get
			{
				// Resolves the SiteVoteItem end of a separate relationship,
				// FK_SiteVoteItem_SiteVote, so items and details are tracked as two independent
				// associations of the same vote.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SiteVoteItem>("GWOAModel.FK_SiteVoteItem_SiteVote", "SiteVoteItem");
			}
			set
			{
				// As with SiteVoteDetails, null is skipped and only a non-null collection is
				// bound.
				if ((value != null))
				{
                	((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SiteVoteItem>("GWOAModel.FK_SiteVoteItem_SiteVote", "SiteVoteItem", value);
				}
			}
		}

		#endregion
	}
	#endregion

}
