#pragma warning disable 1591

using System;

namespace CYDAREL.OA.Models
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="FlowNodeDefine")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class FlowNodeDefine : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 FlowNodeDefine 对象
        /// </summary>
        /// <param name="id">初始化 Id 属性</param>
        /// <param name="groupId">初始化 GroupId 属性</param>
        /// <param name="isEnd">初始化 IsEnd 属性</param>
        /// <param name="needSelectOperator">初始化 NeedSelectOperator 属性</param>
        /// <param name="needRemark">初始化 NeedRemark 属性</param>
        public static FlowNodeDefine CreateFlowNodeDefine(global::System.Int64 id, global::System.Int64 groupId, global::System.Boolean isEnd, global::System.Boolean needSelectOperator, global::System.Boolean needRemark)
        {
            FlowNodeDefine flowNodeDefine = new FlowNodeDefine();
            flowNodeDefine.Id = id;
            flowNodeDefine.GroupId = groupId;
            flowNodeDefine.IsEnd = isEnd;
            flowNodeDefine.NeedSelectOperator = needSelectOperator;
            flowNodeDefine.NeedRemark = needRemark;
            return flowNodeDefine;
        }
        #endregion
        #region 基元属性
    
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int64 _Id;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                ReportPropertyChanging("GroupId");
                _GroupId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GroupId");
            }
        }
        private global::System.Int64 _GroupId;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Key
        {
            get
            {
                return _Key;
            }
            set
            {
                ReportPropertyChanging("Key");
                _Key = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Key");
            }
        }
        private global::System.String _Key;
    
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
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UrlString
        {
            get
            {
                return _UrlString;
            }
            set
            {
                ReportPropertyChanging("UrlString");
                _UrlString = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UrlString");
            }
        }
        private global::System.String _UrlString;
    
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
                _SortNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortNo");
            }
        }
        private Nullable<global::System.Int32> _SortNo;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsEnd
        {
            get
            {
                return _IsEnd;
            }
            set
            {
                ReportPropertyChanging("IsEnd");
                _IsEnd = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsEnd");
            }
        }
        private global::System.Boolean _IsEnd;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean NeedSelectOperator
        {
            get
            {
                return _NeedSelectOperator;
            }
            set
            {
                ReportPropertyChanging("NeedSelectOperator");
                _NeedSelectOperator = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NeedSelectOperator");
            }
        }
        private global::System.Boolean _NeedSelectOperator;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean NeedRemark
        {
            get
            {
                return _NeedRemark;
            }
            set
            {
                ReportPropertyChanging("NeedRemark");
                _NeedRemark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NeedRemark");
            }
        }
        private global::System.Boolean _NeedRemark;

        #endregion


        #region 导航属性
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefine_FlowGroup", "FlowGroup")]
        public FlowGroup FlowGroup
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowGroup>("GWOAModel.FK_FlowNodeDefine_FlowGroup", "FlowGroup").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowGroup>("GWOAModel.FK_FlowNodeDefine_FlowGroup", "FlowGroup").Value = value;
            }
        }
        /// <summary>
        /// 没有为此关系末尾公开元数据信息。若要访问 FK_FlowNodeDefine_FlowGroup 关系上的 FlowGroupReference，请使用 FlowGroup 导航属性。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<FlowGroup> FlowGroupReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowGroup>("GWOAModel.FK_FlowNodeDefine_FlowGroup", "FlowGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FlowGroup>("GWOAModel.FK_FlowNodeDefine_FlowGroup", "FlowGroup", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefineDepartment")]
        public global::System.Data.Objects.DataClasses.EntityCollection<FlowNodeDefineDepartment> FlowNodeDefineDepartments
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlowNodeDefineDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefineDepartment");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlowNodeDefineDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefineDepartment", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefineUser")]
        public global::System.Data.Objects.DataClasses.EntityCollection<FlowNodeDefineUser> FlowNodeDefineUsers
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlowNodeDefineUser>("GWOAModel.FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefineUser");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlowNodeDefineUser>("GWOAModel.FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefineUser", value);
                }
            }
        }

        #endregion

    }
}

#pragma warning restore 1591
