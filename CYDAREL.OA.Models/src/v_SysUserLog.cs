/*
 * Represents one login record for a user as an Entity Framework EntityObject keyed by Id and
 * UserId, with optional login time, IP address, user name and full name. Key setters report a
 * change only when the value differs, and the optional setters report every assignment.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="GWOAModel", Name="v_SysUserLog")]
    public class v_SysUserLog : EntityObject
    {
        /// <summary>
        /// Only the two key values are required. LoginTime, LoginIp, UserName and FullName start
        /// null and are filled by separate assignments. Both parameters are longs, so there is no
        /// null argument for a non-nullable setter to reject.
        /// </summary>
        public static v_SysUserLog Createv_SysUserLog(long id, long userId)
        {
            v_SysUserLog v_SysUserLog = new v_SysUserLog();
            v_SysUserLog.Id = id;
            v_SysUserLog.UserId = userId;
            return v_SysUserLog;
        }
        
        private long _Id;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public long Id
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
        
        private long _UserId;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public long UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (_UserId != value)
                {
                    ReportPropertyChanging("UserId");
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
        }
        
        /// <summary>
        /// LoginTime is nullable, so a record built through the factory has no login time until one
        /// is assigned, and ordering or filtering by LoginTime must account for null.
        /// </summary>
        private Nullable<DateTime> _LoginTime;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> LoginTime
        {
            get
            {
                return _LoginTime;
            }
            set
            {
                ReportPropertyChanging("LoginTime");
                _LoginTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LoginTime");
            }
        }
        
        private string _LoginIp;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string LoginIp
        {
            get
            {
                return _LoginIp;
            }
            set
            {
                ReportPropertyChanging("LoginIp");
                // The setter runs no format check, only the null allowance given by true, so any
                // string or null is accepted.
                _LoginIp = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LoginIp");
            }
        }
        
        /// <summary>
        /// UserName and FullName are plain scalar members, not navigation properties to a user
        /// entity, so reading them loads nothing and they change only through these setters.
        /// </summary>
        private string _UserName;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserName");
            }
        }
        
        private string _FullName;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                ReportPropertyChanging("FullName");
                _FullName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FullName");
            }
        }
    }
}
