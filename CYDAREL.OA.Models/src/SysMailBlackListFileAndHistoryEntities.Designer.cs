using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Metadata.Edm;
using System.Web;
namespace CYDAREL.OA.Models
{
    #region 实体类
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysMailBlackList")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SysMailBlackList : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 SysMailBlackList 对象。
        /// </summary>
        /// <param name="id">初始化 Id 属性。</param>
        /// <param name="status">初始化 Status 属性。</param>
        public static SysMailBlackList CreateSysMailBlackList(global::System.Int64 id, global::System.Boolean status)
        {
            SysMailBlackList sysMailBlackList = new SysMailBlackList();
            sysMailBlackList.Id = id;
            sysMailBlackList.Status = status;
            return sysMailBlackList;
        }
        #endregion
        #region 原始类型属性
    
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
        private string _email;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private global::System.Boolean _Status;
    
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
        private Nullable<global::System.DateTime> _AddTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> AddTime
        {
            get
            {
                return _AddTime;
            }
            set
            {
                ReportPropertyChanging("AddTime");
                _AddTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AddTime");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private string _AddReason;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string AddReason
        {
            get
            {
                return _AddReason;

            }
            set
            {
                ReportPropertyChanging("AddReason");
                _AddReason = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AddReason");
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysMailFailedHistory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SysMailFailedHistory : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 SysMailFailedHistory 对象。
        /// </summary>
        /// <param name="id">初始化 Id 属性。</param>
        public static SysMailFailedHistory CreateSysMailFailedHistory(global::System.Int64 id)
        {
            SysMailFailedHistory sysMailFailedHistory = new SysMailFailedHistory();
            sysMailFailedHistory.Id = id;
            return sysMailFailedHistory;
        }
        #endregion
        #region 原始类型属性
    
        /// <summary>
        /// 系统ID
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
        private string _from;
    
        /// <summary>
        /// 发送人
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string From
        {
            get
            {
                return _from;
            }
            set
            {
                ReportPropertyChanging("From");
                _from = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("From");
            }
        }
        private string _email;
    
        /// <summary>
        /// 收件人地址
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private Nullable<global::System.DateTime> _AddTime;
    
        /// <summary>
        /// 邮件发送时间
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> AddTime
        {
            get
            {
                return _AddTime;
            }
            set
            {
                ReportPropertyChanging("AddTime");
                _AddTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AddTime");
            }
        }
        private Nullable<global::System.Int32> _Status;
    
        /// <summary>
        /// 发送状态
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Status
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
        private string _ErrorCode;
    
        /// <summary>
        /// 发送错误代码
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
            set
            {
                ReportPropertyChanging("ErrorCode");
                _ErrorCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ErrorCode");
            }
        }
        private string _SourceData;
    
        /// <summary>
        /// 源数据
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SourceData
        {
            get
            {
                return _SourceData;
            }
            set
            {
                ReportPropertyChanging("SourceData");
                _SourceData = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceData");
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysMailFile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SysMailFile : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 SysMailFile 对象。
        /// </summary>
        /// <param name="id">初始化 Id 属性。</param>
        public static SysMailFile CreateSysMailFile(global::System.Int64 id)
        {
            SysMailFile sysMailFile = new SysMailFile();
            sysMailFile.Id = id;
            return sysMailFile;
        }
        #endregion
        #region 原始类型属性
    
        /// <summary>
        /// 系统ID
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
        private Nullable<global::System.Int64> _userId;
    
        /// <summary>
        /// 用户ID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                _userId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private Nullable<global::System.Int64> _MailId;
    
        /// <summary>
        /// 邮件ID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MailId
        {
            get
            {
                return _MailId;
            }
            set
            {
                ReportPropertyChanging("MailId");
                _MailId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MailId");
            }
        }
        private Nullable<global::System.Int64> _MailUserId;
    
        /// <summary>
        /// 收件人ID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> MailUserId
        {
            get
            {
                return _MailUserId;
            }
            set
            {
                ReportPropertyChanging("MailUserId");
                _MailUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MailUserId");
            }
        }
        private Nullable<global::System.Guid> _FileGuid;
    
        /// <summary>
        /// 文件GUID
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> FileGuid
        {
            get
            {
                return _FileGuid;
            }
            set
            {
                ReportPropertyChanging("FileGuid");
                _FileGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileGuid");
            }
        }
        private string _fileName;
    
        /// <summary>
        /// 文件名称
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                ReportPropertyChanging("FileName");
                _fileName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileName");
            }
        }
        private string _contentType;
    
        /// <summary>
        /// 文件类型
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ContentType
        {
            get
            {
                return _contentType;
            }
            set
            {
                ReportPropertyChanging("ContentType");
                _contentType = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ContentType");
            }
        }
        private string _Title;
    
        /// <summary>
        /// 文件头
        /// </summary>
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
        private Nullable<global::System.Decimal> _contentLength;
    
        /// <summary>
        /// 文件尺寸
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ContentLength
        {
            get
            {
                return _contentLength;
            }
            set
            {
                ReportPropertyChanging("ContentLength");
                _contentLength = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContentLength");
            }
        }
        private Nullable<global::System.DateTime> _createdTime;
    
        /// <summary>
        /// 添加时间
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                ReportPropertyChanging("CreatedTime");
                _createdTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedTime");
            }
        }
        #endregion
        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysMailFile_SysMail", "SysMail")]
        public SysMail SysMail
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMail>("GWOAModel.FK_SysMailFile_SysMail", "SysMail").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMail>("GWOAModel.FK_SysMailFile_SysMail", "SysMail").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysMail> SysMailReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMail>("GWOAModel.FK_SysMailFile_SysMail", "SysMail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysMail>("GWOAModel.FK_SysMailFile_SysMail", "SysMail", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysMailFile_SysMailUser", "SysMailUser")]
        public SysMailUser SysMailUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMailUser>("GWOAModel.FK_SysMailFile_SysMailUser", "SysMailUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMailUser>("GWOAModel.FK_SysMailFile_SysMailUser", "SysMailUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysMailUser> SysMailUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysMailUser>("GWOAModel.FK_SysMailFile_SysMailUser", "SysMailUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysMailUser>("GWOAModel.FK_SysMailFile_SysMailUser", "SysMailUser", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysMailFile_SysUser", "SysUser")]
        public SysUser SysUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysMailFile_SysUser", "SysUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysMailFile_SysUser", "SysUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysUser> SysUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysUser>("GWOAModel.FK_SysMailFile_SysUser", "SysUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysUser>("GWOAModel.FK_SysMailFile_SysUser", "SysUser", value);
                }
            }
        }
        #endregion

        #region 扩展属性

        /// <summary>
        /// 物理文件路径
        /// </summary>
        public string RealFilePath
        {
            get
            {
                return HttpContext.Current.Server.MapPath(string.Format("/Uploads/MailFiles/{0}/{1}/{2}/{3}",
                    this.CreatedTime.Value.Year, this.CreatedTime.Value.Month, this.CreatedTime.Value.Day, this.FileGuid.Value));
            }
        }

        #endregion
    }
    
    /// <summary>
    /// 邮件发送历史
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysMailHistory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SysMailHistory : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 SysMailHistory 对象。
        /// </summary>
        /// <param name="id">初始化 Id 属性。</param>
        /// <param name="resultSuccessful">初始化 ResultSuccessful 属性。</param>
        public static SysMailHistory CreateSysMailHistory(global::System.Int64 id, global::System.Boolean resultSuccessful)
        {
            SysMailHistory sysMailHistory = new SysMailHistory();
            sysMailHistory.Id = id;
            sysMailHistory.ResultSuccessful = resultSuccessful;
            return sysMailHistory;
        }
        #endregion
        #region 原始类型属性
    
        /// <summary>
        /// 系统ID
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
        private string _MailTo;
    
        /// <summary>
        /// 收件地址
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MailTo
        {
            get
            {
                return _MailTo;
            }
            set
            {
                ReportPropertyChanging("MailTo");
                _MailTo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MailTo");
            }
        }
        private string _MailFrom;
    
        /// <summary>
        /// 发件人地址
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MailFrom
        {
            get
            {
                return _MailFrom;
            }
            set
            {
                ReportPropertyChanging("MailFrom");
                _MailFrom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MailFrom");
            }
        }
        private string _Title;
    
        /// <summary>
        /// 邮件名称
        /// </summary>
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
        private string _Content;
    
        /// <summary>
        /// 邮件正文
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        private Nullable<global::System.Int32> _FilesCount;
    
        /// <summary>
        /// 附件数量
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FilesCount
        {
            get
            {
                return _FilesCount;
            }
            set
            {
                ReportPropertyChanging("FilesCount");
                _FilesCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FilesCount");
            }
        }
        private Nullable<global::System.DateTime> _SendTime;
    
        /// <summary>
        /// 发送时间
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SendTime
        {
            get
            {
                return _SendTime;
            }
            set
            {
                ReportPropertyChanging("SendTime");
                _SendTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendTime");
            }
        }
        private global::System.Boolean _ResultSuccessful;
    
        /// <summary>
        /// 发送结果
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ResultSuccessful
        {
            get
            {
                return _ResultSuccessful;
            }
            set
            {
                ReportPropertyChanging("ResultSuccessful");
                _ResultSuccessful = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ResultSuccessful");
            }
        }
        private string _ResultMessage;
    
        /// <summary>
        /// 错误信息
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ResultMessage
        {
            get
            {
                return _ResultMessage;
            }
            set
            {
                ReportPropertyChanging("ResultMessage");
                _ResultMessage = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ResultMessage");
            }
        }
        #endregion
    
    }

    #endregion
}
