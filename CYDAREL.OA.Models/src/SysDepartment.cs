/*
 * Models a department as an Entity Framework entity, with a nullable ParentId, a Name and an
 * integer SortNo. It links to other departments, to the SysUser rows in its
 * FK_SysUser_SysDepartment collection and to FlowNodeDefineDepartment rows. The
 * FK_SysDepartment_SysDepartment association links the type to itself. SysDepartment2 reads its
 * single-valued end and SysDepartment1 its collection end, so departments can form a hierarchy.
 * UserCount is a plain auto-property with no EDM or DataMember attribute, so Entity Framework
 * neither loads nor saves it. The DataContract serializer does not write it, and calling code must
 * fill it.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// IsReference=true matters here because the self-association and the user links form reference
    /// loops that the DataContract serializer must write only once.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysDepartment")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SysDepartment : EntityObject
    {
        /// <summary>
        /// 创建新的 SysDepartment 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static SysDepartment CreateSysDepartment(global::System.Int64 id)
        {
            // The new department has only its key. ParentId is null, both department links are
            // empty and UserCount is 0.
            SysDepartment sysDepartment = new SysDepartment();
            sysDepartment.Id = id;
            return sysDepartment;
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
                // Reassigning the current key is a no-op: at Id 7, setting 7 raises no events.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        #region Primitive Properties

        private Nullable<global::System.Int64> _ParentId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> ParentId
        {
            get
            {
                return _ParentId;
            }
            set
            {
                // ParentId is written on its own. No shown code syncs it with the SysDepartment2
                // reference.
                ReportPropertyChanging("ParentId");
                _ParentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentId");
            }
        }

        private global::System.String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Name accepts null because SetValidValue is called with true.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }

        private Nullable<global::System.Int32> _SortNo;

        /// <summary>
        /// 排序
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SortNo
        {
            get
            {
                return _SortNo;
            }
            set
            {
                ReportPropertyChanging("SortNo");
                // SortNo is an int? here, so ordering is numeric and 9 comes before 10.
                _SortNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortNo");
            }
        }

        #endregion
    
        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysDepartment_SysDepartment", "SysDepartment1")]
        public EntityCollection<SysDepartment> SysDepartment1
        {
            get
            {
                // Collection end of the self-association. The role string is SysDepartment1,
                // matching the property name, and it must match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysDepartment>("GWOAModel.FK_SysDepartment_SysDepartment", "SysDepartment1");
            }
            set
            {
                // Null is ignored. Non-null collections go to InitializeRelatedCollection so
                // deserialization can restore them.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysDepartment>("GWOAModel.FK_SysDepartment_SysDepartment", "SysDepartment1", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysDepartment_SysDepartment", "SysDepartment")]
        public SysDepartment SysDepartment2
        {
            get
            {
                // The property is named SysDepartment2, but the role string is SysDepartment. The
                // RelationshipManager calls must keep the role name from the model, not the
                // property name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysDepartment>("GWOAModel.FK_SysDepartment_SysDepartment", "SysDepartment").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysDepartment>("GWOAModel.FK_SysDepartment_SysDepartment", "SysDepartment").Value = value;
            }
        }
        /// <summary>
        /// Gives access to the EntityReference for SysDepartment2, for Load, IsLoaded or EntityKey;
        /// Browsable(false) hides it from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysDepartment> SysDepartment2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysDepartment>("GWOAModel.FK_SysDepartment_SysDepartment", "SysDepartment");
            }
            set
            {
                // A null assignment leaves the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysDepartment>("GWOAModel.FK_SysDepartment_SysDepartment", "SysDepartment", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysUser_SysDepartment", "SysUser")]
        public EntityCollection<SysUser> SysUsers
        {
            get
            {
                // Returns the live collection of users on this association. Adding a SysUser here
                // changes that user's single-valued end in memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysUser>("GWOAModel.FK_SysUser_SysDepartment", "SysUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysUser>("GWOAModel.FK_SysUser_SysDepartment", "SysUser", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefineDepartment_SysDepartment", "FlowNodeDefineDepartment")]
        public EntityCollection<FlowNodeDefineDepartment> FlowNodeDefineDepartments
        {
            get
            {
                // Live collection of FlowNodeDefineDepartment rows that point at this department
                // through FK_FlowNodeDefineDepartment_SysDepartment.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlowNodeDefineDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_SysDepartment", "FlowNodeDefineDepartment");
            }
            set
            {
                // Only non-null collections are passed to InitializeRelatedCollection; null leaves
                // the existing collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlowNodeDefineDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_SysDepartment", "FlowNodeDefineDepartment", value);
                }
            }
        }

        #endregion
        #region 扩展属性

        /// <summary>
        /// 部门成员个数
        /// </summary>
        public int UserCount { get; set; }

        #endregion
    }
}
