/*
 * Holds one user's view of a mail message as an Entity Framework EntityObject keyed only by Id. It
 * covers sender and recipient ids and names, department, title and body text, and importance. It
 * also holds the send, read and finish times, status bytes, a remark, visibility and attachment
 * counts. Every mapped member except Id is nullable, so the factory needs only the key. The two
 * attachment lists are neither mapped to the model nor part of the data contract; they are plain
 * auto-properties that start null.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="GWOAModel", Name="v_SysUserMail")]
    public class v_SysUserMail : EntityObject
    {
        /// <summary>
        /// Unlike the other factories, this one takes only the key. With id 0 the setter's guard
        /// sees no difference from the field's default value and raises no notifications.
        /// </summary>
        public static v_SysUserMail Createv_SysUserMail(long id)
        {
            v_SysUserMail v_SysUserMail = new v_SysUserMail();
            v_SysUserMail.Id = id;
            return v_SysUserMail;
        }
        
        private long _Id;
        /// <summary>
        /// These properties list EdmScalarProperty before DataMember, the reverse of the other
        /// types. Attribute order has no effect on mapping or serialization.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Id is the only key member, so the context tracks at most one object per Id and
                // rejects a change to it once the object is attached. The guard keeps equal
                // assignments out of that path.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// MailId, FromUserId and ToUserId are nullable longs with no navigation properties
        /// attached, so a missing id is null, not 0.
        /// </summary>
        private Nullable<long> _MailId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> MailId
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
        
        private Nullable<long> _FromUserId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> FromUserId
        {
            get
            {
                return _FromUserId;
            }
            set
            {
                ReportPropertyChanging("FromUserId");
                _FromUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromUserId");
            }
        }
        
        private Nullable<long> _ToUserId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<long> ToUserId
        {
            get
            {
                return _ToUserId;
            }
            set
            {
                ReportPropertyChanging("ToUserId");
                _ToUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToUserId");
            }
        }
        
        /// <summary>
        /// The names are separate strings stored beside the ids. Setting FromUserId does not update
        /// FromUserName, and setting FromUserName does not update FromUserId.
        /// </summary>
        private string _DepartmentName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string DepartmentName
        {
            get
            {
                return _DepartmentName;
            }
            set
            {
                ReportPropertyChanging("DepartmentName");
                _DepartmentName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DepartmentName");
            }
        }
        
        private string _FromUserName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string FromUserName
        {
            get
            {
                return _FromUserName;
            }
            set
            {
                ReportPropertyChanging("FromUserName");
                _FromUserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FromUserName");
            }
        }
        
        private string _ToUserName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ToUserName
        {
            get
            {
                return _ToUserName;
            }
            set
            {
                ReportPropertyChanging("ToUserName");
                _ToUserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ToUserName");
            }
        }
        
        private string _Title;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        private string _Description;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        /// <summary>
        /// ImportantLevel, DealStatus and MailFinishStatus are nullable bytes, so each holds null
        /// or a value from 0 to 255. An int such as 300 must be range-checked and cast before
        /// assignment, because int does not convert implicitly to byte.
        /// </summary>
        private Nullable<byte> _ImportantLevel;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        /// <summary>
        /// SentTime, ReadTime and FinishTime are independent nullable timestamps. Nothing here ties
        /// ReadTime to IsRead or FinishTime to IsFinish, so code that sets one must set the other
        /// itself.
        /// </summary>
        private Nullable<System.DateTime> _SentTime;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> SentTime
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
        
        private Nullable<bool> _IsRead;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<bool> IsRead
        {
            get
            {
                return _IsRead;
            }
            set
            {
                ReportPropertyChanging("IsRead");
                _IsRead = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsRead");
            }
        }
        
        private Nullable<System.DateTime> _ReadTime;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> ReadTime
        {
            get
            {
                return _ReadTime;
            }
            set
            {
                ReportPropertyChanging("ReadTime");
                _ReadTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReadTime");
            }
        }
        
        private Nullable<bool> _IsFinish;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<bool> IsFinish
        {
            get
            {
                return _IsFinish;
            }
            set
            {
                ReportPropertyChanging("IsFinish");
                _IsFinish = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsFinish");
            }
        }
        
        private Nullable<byte> _DealStatus;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> DealStatus
        {
            get
            {
                return _DealStatus;
            }
            set
            {
                ReportPropertyChanging("DealStatus");
                _DealStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DealStatus");
            }
        }
        
        private string _Remark;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                // Remark may be null because SetValidValue receives true. With no equality check,
                // writing the same text again still raises both notifications.
                ReportPropertyChanging("Remark");
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
        
        private Nullable<System.DateTime> _FinishTime;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> FinishTime
        {
            get
            {
                return _FinishTime;
            }
            set
            {
                ReportPropertyChanging("FinishTime");
                _FinishTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FinishTime");
            }
        }
        
        private Nullable<byte> _MailFinishStatus;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> MailFinishStatus
        {
            get
            {
                return _MailFinishStatus;
            }
            set
            {
                ReportPropertyChanging("MailFinishStatus");
                _MailFinishStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MailFinishStatus");
            }
        }
        
        /// <summary>
        /// Visible is three-valued like the other flags, so a filter such as Visible == true
        /// excludes rows where it is null.
        /// </summary>
        private Nullable<bool> _Visible;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        /// <summary>
        /// AttachmentCount and UserAttachmentCount are stored numbers, not computed from the lists
        /// below. Attachments.Count can therefore differ from AttachmentCount, and a list can be
        /// null while its count is set.
        /// </summary>
        private Nullable<int> _AttachmentCount;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        private Nullable<int> _UserAttachmentCount;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> UserAttachmentCount
        {
            get
            {
                return _UserAttachmentCount;
            }
            set
            {
                ReportPropertyChanging("UserAttachmentCount");
                _UserAttachmentCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserAttachmentCount");
            }
        }
        
        /// <summary>
        /// This property has neither EdmScalarProperty nor DataMember, so Entity Framework neither
        /// loads nor saves it and DataContractSerializer leaves it out. It starts null, and its
        /// setter raises no change notifications, so the tracker does not see edits to it.
        /// </summary>
        public System.Collections.Generic.List<SysMailFile> Attachments
        {
            get;
            set;
        }
        /// <summary>
        /// Like Attachments, this list is unmapped, left out of serialization and null until
        /// assigned. The two lists are independent, so filling one leaves the other untouched.
        /// </summary>
        public System.Collections.Generic.List<SysMailFile> ReplyAttachments
        {
            get;
            set;
        }
    }
}
