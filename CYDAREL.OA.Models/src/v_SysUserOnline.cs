/*
 * Records a user's activity on a menu entry as an Entity Framework EntityObject keyed by Id and
 * menuname, with optional full name, user id, activity time and menu id. The factory sets those
 * two key members. Each setter reports its change to the tracker, and key setters do so only when
 * the value differs.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="GWOAModel", Name="v_SysUserOnline")]
    public class v_SysUserOnline : EntityObject
    {
        /// <summary>
        /// menuname is the only string the factory requires, and a null value throws a
        /// ConstraintException from its setter. UserId stays null, so a newly created object
        /// belongs to no user until one is assigned.
        /// </summary>
        public static v_SysUserOnline Createv_SysUserOnline(long id, string menuname)
        {
            v_SysUserOnline v_SysUserOnline = new v_SysUserOnline();
            v_SysUserOnline.Id = id;
            v_SysUserOnline.menuname = menuname;
            return v_SysUserOnline;
        }
        
        /// <summary>
        /// FullName is declared first, but DataContractSerializer orders members that lack an
        /// explicit Order alphabetically, so declaration order does not change the serialized form.
        /// </summary>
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
        
        /// <summary>
        /// UserId is optional here and outside the key, unlike in v_SysUserLog and v_SysUserInMenu.
        /// Two objects may therefore share a UserId, or both have none.
        /// </summary>
        private Nullable<long> _UserId;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<long> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        
        /// <summary>
        /// ActiveTime holds no value until set. While it is null, a comparison such as ActiveTime
        /// &lt; DateTime.Now evaluates to false.
        /// </summary>
        private Nullable<System.DateTime> _ActiveTime;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> ActiveTime
        {
            get
            {
                return _ActiveTime;
            }
            set
            {
                ReportPropertyChanging("ActiveTime");
                _ActiveTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActiveTime");
            }
        }
        
        private Nullable<long> _MenuId;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<long> MenuId
        {
            get
            {
                return _MenuId;
            }
            set
            {
                ReportPropertyChanging("MenuId");
                _MenuId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MenuId");
            }
        }
        
        /// <summary>
        /// The property name is lower-case, and the strings passed to ReportPropertyChanging and
        /// ReportPropertyChanged copy it exactly. They must keep matching the property name, so
        /// renaming one without the others breaks change reporting.
        /// </summary>
        private string _menuname;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string menuname
        {
            get
            {
                return _menuname;
            }
            set
            {
                if (_menuname != value)
                {
                    ReportPropertyChanging("menuname");
                    _menuname = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("menuname");
                }
            }
        }
    }
}
