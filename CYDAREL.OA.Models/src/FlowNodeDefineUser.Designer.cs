#pragma warning disable 1591

namespace CYDAREL.OA.Models
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="FlowNodeDefineUser")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class FlowNodeDefineUser : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 FlowNodeDefineUser 对象
        /// </summary>
        /// <param name="id">初始化 Id 属性</param>
        /// <param name="nodeDefineId">初始化 NodeDefineId 属性</param>
        /// <param name="userId">初始化 UserId 属性</param>
        public static FlowNodeDefineUser CreateFlowNodeDefineUser(global::System.Int64 id, global::System.Int64 nodeDefineId, global::System.Int64 userId)
        {
            FlowNodeDefineUser flowNodeDefineUser = new FlowNodeDefineUser();
            flowNodeDefineUser.Id = id;
            flowNodeDefineUser.NodeDefineId = nodeDefineId;
            flowNodeDefineUser.UserId = userId;
            return flowNodeDefineUser;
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
        public global::System.Int64 NodeDefineId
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
        private global::System.Int64 _NodeDefineId;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Int64 _UserId;

        #endregion


        #region 导航属性
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefineUser_SysUser", "SysUser")]
        public SysUser SysUser
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_FlowNodeDefineUser_SysUser", "SysUser").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_FlowNodeDefineUser_SysUser", "SysUser").Value = value;
            }
        }
        /// <summary>
        /// 没有为此关系末尾公开元数据信息。若要访问 FK_FlowNodeDefineUser_SysUser 关系上的 SysUserReference，请使用 SysUser 导航属性。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<SysUser> SysUserReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_FlowNodeDefineUser_SysUser", "SysUser");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysUser>("GWOAModel.FK_FlowNodeDefineUser_SysUser", "SysUser", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefine")]
        public FlowNodeDefine FlowNodeDefine
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefine").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefine").Value = value;
            }
        }
        /// <summary>
        /// 没有为此关系末尾公开元数据信息。若要访问 FK_FlowNodeDefineUser_FlowNodeDefine 关系上的 FlowNodeDefineReference，请使用 FlowNodeDefine 导航属性。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<FlowNodeDefine> FlowNodeDefineReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefine");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefine", value);
                }
            }
        }

        #endregion

    }
}

#pragma warning restore 1591
