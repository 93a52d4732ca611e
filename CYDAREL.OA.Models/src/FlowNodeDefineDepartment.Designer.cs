#pragma warning disable 1591

using System;

namespace CYDAREL.OA.Models
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="FlowNodeDefineDepartment")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class FlowNodeDefineDepartment : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 FlowNodeDefineDepartment 对象
        /// </summary>
        /// <param name="id">初始化 Id 属性</param>
        public static FlowNodeDefineDepartment CreateFlowNodeDefineDepartment(global::System.Int64 id)
        {
            FlowNodeDefineDepartment flowNodeDefineDepartment = new FlowNodeDefineDepartment();
            flowNodeDefineDepartment.Id = id;
            return flowNodeDefineDepartment;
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
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> NodeDefineId
        {
            get
            {
                return _NodeDefineId;
            }
            set
            {
                ReportPropertyChanging("NodeDefineId");
                _NodeDefineId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NodeDefineId");
            }
        }
        private Nullable<global::System.Int64> _NodeDefineId;
    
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

        #endregion


        #region 导航属性
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefineDepartment_SysDepartment", "SysDepartment")]
        public SysDepartment SysDepartment
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_SysDepartment", "SysDepartment").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_SysDepartment", "SysDepartment").Value = value;
            }
        }
        /// <summary>
        /// 没有为此关系末尾公开元数据信息。若要访问 FK_FlowNodeDefineDepartment_SysDepartment 关系上的 SysDepartmentReference，请使用 SysDepartment 导航属性。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SysDepartment> SysDepartmentReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_SysDepartment", "SysDepartment");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysDepartment>("GWOAModel.FK_FlowNodeDefineDepartment_SysDepartment", "SysDepartment", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefine")]
        public FlowNodeDefine FlowNodeDefine
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefine").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefine").Value = value;
            }
        }
        /// <summary>
        /// 没有为此关系末尾公开元数据信息。若要访问 FK_FlowNodeDefineDepartment_FlowNodeDefine 关系上的 FlowNodeDefineReference，请使用 FlowNodeDefine 导航属性。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<FlowNodeDefine> FlowNodeDefineReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefine");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefine", value);
                }
            }
        }

        #endregion

    }
}

#pragma warning restore 1591
