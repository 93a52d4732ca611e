using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("GWOAModel", "FK_Flow_FlowDefine", "FlowDefine", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.FlowDefine), "Flow", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.Flow))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNode_Flow", "Flow", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.Flow), "FlowNode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNode))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowDefine_FlowGroup", "FlowGroup", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.FlowGroup), "FlowDefine", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowDefine))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNextNodeDefine_FlowDefine", "FlowDefine", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.FlowDefine), "FlowNextNodeDefine", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNextNodeDefine))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNodeDefine_FlowGroup", "FlowGroup", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(CYDAREL.OA.Models.FlowGroup), "FlowNodeDefine", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNodeDefine))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNodeDefineDepartment_FlowNodeDefine", "FlowNodeDefine", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.FlowNodeDefine), "FlowNodeDefineDepartment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNodeDefineDepartment))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNodeDefineDepartment_SysDepartment", "SysDepartment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysDepartment), "FlowNodeDefineDepartment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNodeDefineDepartment))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNodeDefineUser_FlowNodeDefine", "FlowNodeDefine", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(CYDAREL.OA.Models.FlowNodeDefine), "FlowNodeDefineUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNodeDefineUser))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNodeDefineUser_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(CYDAREL.OA.Models.SysUser), "FlowNodeDefineUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNodeDefineUser))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_FlowNode_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysUser), "FlowNode", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.FlowNode))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SiteNewsAttachment_SiteNews", "SiteNews", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SiteNew), "SiteNewsAttachment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SiteNewsAttachment))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SiteVoteDetail_SiteVote", "SiteVote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SiteVote), "SiteVoteDetail", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SiteVoteDetail))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SiteVoteDetail_SiteVoteItem", "SiteVoteItem", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SiteVoteItem), "SiteVoteDetail", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SiteVoteDetail))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SiteVoteItem_SiteVote", "SiteVote", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SiteVote), "SiteVoteItem", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SiteVoteItem))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysDepartment_SysDepartment", "SysDepartment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysDepartment), "SysDepartment1", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysDepartment))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysErrorLog_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysUser), "SysErrorLog", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysErrorLog))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysLanguageWordItem_SysLanguage", "SysLanguage", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysLanguage), "SysLanguageWordItem", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysLanguageWordItem))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysLanguageWordItem_SysLanguageWord", "SysLanguageWord", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysLanguageWord), "SysLanguageWordItem", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysLanguageWordItem))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMailFile_SysMail", "SysMail", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysMail), "SysMailFile", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMailFile))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMailFile_SysMailUser", "SysMailUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysMailUser), "SysMailFile", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMailFile))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMailFile_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysUser), "SysMailFile", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMailFile))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMailUser_SysMail", "SysMail", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysMail), "SysMailUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMailUser))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMailUser_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysUser), "SysMailUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMailUser))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMenuInRole_SysMenu", "SysMenu", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysMenu), "SysMenuInRole", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMenuInRole))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMenuInRole_SysRole", "SysRole", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysRole), "SysMenuInRole", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMenuInRole))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysMessage_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysUser), "SysMessage", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysMessage))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysNews_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysUser), "SysNews", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysNew))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysOnline_SysMenu", "SysMenu", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysMenu), "SysOnline", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysOnline))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysOnline_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysUser), "SysOnline", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysOnline))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysTableColumn_SysTable", "SysTable", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(CYDAREL.OA.Models.SysTable), "SysTableColumn", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysTableColumn))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysUserInRole_SysRole", "SysRole", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(CYDAREL.OA.Models.SysRole), "SysUserInRole", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysUserInRole))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysUserInRole_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(CYDAREL.OA.Models.SysUser), "SysUserInRole", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysUserInRole))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysUserLog_SysUser", "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(CYDAREL.OA.Models.SysUser), "SysUserLog", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysUserLog))]
[assembly: EdmRelationshipAttribute("GWOAModel", "FK_SysUser_SysDepartment", "SysDepartment", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(CYDAREL.OA.Models.SysDepartment), "SysUser", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(CYDAREL.OA.Models.SysUser))]

#endregion

namespace CYDAREL.OA.Models
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="Flow")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Flow : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Flow object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="tableName">Initial value of the TableName property.</param>
        /// <param name="keyId">Initial value of the KeyId property.</param>
        public static Flow CreateFlow(global::System.Int64 id, global::System.Boolean status, global::System.String tableName, global::System.Int64 keyId)
        {
            Flow flow = new Flow();
            flow.Id = id;
            flow.Status = status;
            flow.TableName = tableName;
            flow.KeyId = keyId;
            return flow;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int64 _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> FlowDefineId
        {
            get
            {
                return _FlowDefineId;
            }
            set
            {
                ReportPropertyChanging("FlowDefineId");
                _FlowDefineId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FlowDefineId");
            }
        }
        private Nullable<global::System.Int64> _FlowDefineId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> CurrentNodeDefineId
        {
            get
            {
                return _CurrentNodeDefineId;
            }
            set
            {
                ReportPropertyChanging("CurrentNodeDefineId");
                _CurrentNodeDefineId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentNodeDefineId");
            }
        }
        private Nullable<global::System.Int64> _CurrentNodeDefineId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CurrentNodeName
        {
            get
            {
                return _CurrentNodeName;
            }
            set
            {
                ReportPropertyChanging("CurrentNodeName");
                _CurrentNodeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CurrentNodeName");
            }
        }
        private global::System.String _CurrentNodeName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CurrentNodeStartTime
        {
            get
            {
                return _CurrentNodeStartTime;
            }
            set
            {
                ReportPropertyChanging("CurrentNodeStartTime");
                _CurrentNodeStartTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentNodeStartTime");
            }
        }
        private Nullable<global::System.DateTime> _CurrentNodeStartTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CurrentNodeEndTime
        {
            get
            {
                return _CurrentNodeEndTime;
            }
            set
            {
                ReportPropertyChanging("CurrentNodeEndTime");
                _CurrentNodeEndTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentNodeEndTime");
            }
        }
        private Nullable<global::System.DateTime> _CurrentNodeEndTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> CurrentNodeUserId
        {
            get
            {
                return _CurrentNodeUserId;
            }
            set
            {
                ReportPropertyChanging("CurrentNodeUserId");
                _CurrentNodeUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentNodeUserId");
            }
        }
        private Nullable<global::System.Int64> _CurrentNodeUserId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> NextNodeDefineId
        {
            get
            {
                return _NextNodeDefineId;
            }
            set
            {
                ReportPropertyChanging("NextNodeDefineId");
                _NextNodeDefineId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextNodeDefineId");
            }
        }
        private Nullable<global::System.Int64> _NextNodeDefineId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NextNodeName
        {
            get
            {
                return _NextNodeName;
            }
            set
            {
                ReportPropertyChanging("NextNodeName");
                _NextNodeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NextNodeName");
            }
        }
        private global::System.String _NextNodeName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> NextNodeStartTime
        {
            get
            {
                return _NextNodeStartTime;
            }
            set
            {
                ReportPropertyChanging("NextNodeStartTime");
                _NextNodeStartTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextNodeStartTime");
            }
        }
        private Nullable<global::System.DateTime> _NextNodeStartTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                ReportPropertyChanging("StartTime");
                _StartTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartTime");
            }
        }
        private Nullable<global::System.DateTime> _StartTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                ReportPropertyChanging("EndTime");
                _EndTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndTime");
            }
        }
        private Nullable<global::System.DateTime> _EndTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Status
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
        private global::System.Boolean _Status;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                ReportPropertyChanging("TableName");
                _TableName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TableName");
            }
        }
        private global::System.String _TableName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 KeyId
        {
            get
            {
                return _KeyId;
            }
            set
            {
                ReportPropertyChanging("KeyId");
                _KeyId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeyId");
            }
        }
        private global::System.Int64 _KeyId;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_Flow_FlowDefine", "FlowDefine")]
        public FlowDefine FlowDefine
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowDefine>("GWOAModel.FK_Flow_FlowDefine", "FlowDefine").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowDefine>("GWOAModel.FK_Flow_FlowDefine", "FlowDefine").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FlowDefine> FlowDefineReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowDefine>("GWOAModel.FK_Flow_FlowDefine", "FlowDefine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FlowDefine>("GWOAModel.FK_Flow_FlowDefine", "FlowDefine", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNode_Flow", "FlowNode")]
        public EntityCollection<FlowNode> FlowNodes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlowNode>("GWOAModel.FK_FlowNode_Flow", "FlowNode");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlowNode>("GWOAModel.FK_FlowNode_Flow", "FlowNode", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="FlowDefine")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class FlowDefine : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new FlowDefine object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static FlowDefine CreateFlowDefine(global::System.Int64 id)
        {
            FlowDefine flowDefine = new FlowDefine();
            flowDefine.Id = id;
            return flowDefine;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int64 _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                ReportPropertyChanging("GroupId");
                _GroupId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GroupId");
            }
        }
        private Nullable<global::System.Int64> _GroupId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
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
        private global::System.String _Description;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_Flow_FlowDefine", "Flow")]
        public EntityCollection<Flow> Flows
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Flow>("GWOAModel.FK_Flow_FlowDefine", "Flow");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Flow>("GWOAModel.FK_Flow_FlowDefine", "Flow", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowDefine_FlowGroup", "FlowGroup")]
        public FlowGroup FlowGroup
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowGroup>("GWOAModel.FK_FlowDefine_FlowGroup", "FlowGroup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowGroup>("GWOAModel.FK_FlowDefine_FlowGroup", "FlowGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FlowGroup> FlowGroupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowGroup>("GWOAModel.FK_FlowDefine_FlowGroup", "FlowGroup");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FlowGroup>("GWOAModel.FK_FlowDefine_FlowGroup", "FlowGroup", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNextNodeDefine_FlowDefine", "FlowNextNodeDefine")]
        public EntityCollection<FlowNextNodeDefine> FlowNextNodeDefines
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlowNextNodeDefine>("GWOAModel.FK_FlowNextNodeDefine_FlowDefine", "FlowNextNodeDefine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlowNextNodeDefine>("GWOAModel.FK_FlowNextNodeDefine_FlowDefine", "FlowNextNodeDefine", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="FlowGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class FlowGroup : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new FlowGroup object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static FlowGroup CreateFlowGroup(global::System.Int64 id)
        {
            FlowGroup flowGroup = new FlowGroup();
            flowGroup.Id = id;
            return flowGroup;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int64 _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Key
        {
            get
            {
                return _Key;
            }
            set
            {
                ReportPropertyChanging("Key");
                _Key = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Key");
            }
        }
        private global::System.String _Key;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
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
        private global::System.String _Description;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowDefine_FlowGroup", "FlowDefine")]
        public EntityCollection<FlowDefine> FlowDefines
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlowDefine>("GWOAModel.FK_FlowDefine_FlowGroup", "FlowDefine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlowDefine>("GWOAModel.FK_FlowDefine_FlowGroup", "FlowDefine", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNodeDefine_FlowGroup", "FlowNodeDefine")]
        public EntityCollection<FlowNodeDefine> FlowNodeDefines
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefine_FlowGroup", "FlowNodeDefine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlowNodeDefine>("GWOAModel.FK_FlowNodeDefine_FlowGroup", "FlowNodeDefine", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="FlowNextNodeDefine")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class FlowNextNodeDefine : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new FlowNextNodeDefine object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static FlowNextNodeDefine CreateFlowNextNodeDefine(global::System.Int64 id)
        {
            FlowNextNodeDefine flowNextNodeDefine = new FlowNextNodeDefine();
            flowNextNodeDefine.Id = id;
            return flowNextNodeDefine;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int64 _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> FlowDefineId
        {
            get
            {
                return _FlowDefineId;
            }
            set
            {
                ReportPropertyChanging("FlowDefineId");
                _FlowDefineId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FlowDefineId");
            }
        }
        private Nullable<global::System.Int64> _FlowDefineId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> NodeDefineId
        {
            get
            {
                return _NodeDefineId;
            }
            set
            {
                ReportPropertyChanging("NodeDefineId");
                _NodeDefineId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NodeDefineId");
            }
        }
        private Nullable<global::System.Int64> _NodeDefineId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> NextNodeDefineId
        {
            get
            {
                return _NextNodeDefineId;
            }
            set
            {
                ReportPropertyChanging("NextNodeDefineId");
                _NextNodeDefineId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextNodeDefineId");
            }
        }
        private Nullable<global::System.Int64> _NextNodeDefineId;
        
        /// <summary>
        /// No Metadata Documentation available.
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
                _SortNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortNo");
            }
        }
        private Nullable<global::System.Int32> _SortNo;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_FlowNextNodeDefine_FlowDefine", "FlowDefine")]
        public FlowDefine FlowDefine
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowDefine>("GWOAModel.FK_FlowNextNodeDefine_FlowDefine", "FlowDefine").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowDefine>("GWOAModel.FK_FlowNextNodeDefine_FlowDefine", "FlowDefine").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FlowDefine> FlowDefineReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlowDefine>("GWOAModel.FK_FlowNextNodeDefine_FlowDefine", "FlowDefine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FlowDefine>("GWOAModel.FK_FlowNextNodeDefine_FlowDefine", "FlowDefine", value);
                }
            }
        }
        #endregion

    }
    #endregion

    
}
