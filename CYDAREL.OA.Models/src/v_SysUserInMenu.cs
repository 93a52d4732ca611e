/*
 * Pairs a user with a menu entry as an Entity Framework EntityObject of the GWOAModel model, keyed
 * on Id, MenuId, MenuName and UserId. The link, target, icon, sort position and two flags are
 * optional data. The factory sets the four key members and the other six start null. Each setter
 * reports its change to the tracker before and after the write, and key setters do so only when
 * the value actually differs.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="GWOAModel", Name="v_SysUserInMenu")]
    public class v_SysUserInMenu : EntityObject
    {
        /// <summary>
        /// Returns a detached object. A null menuId or menuName throws a ConstraintException from
        /// its non-nullable setter, while the long arguments cannot be null. With id 0 the Id
        /// setter sees no difference from the field's default, reports nothing and leaves Id at 0.
        /// </summary>
        public static v_SysUserInMenu Createv_SysUserInMenu(long id, string menuId, string menuName, long userId)
        {
            v_SysUserInMenu v_SysUserInMenu = new v_SysUserInMenu();
            v_SysUserInMenu.Id = id;
            v_SysUserInMenu.MenuId = menuId;
            v_SysUserInMenu.MenuName = menuName;
            v_SysUserInMenu.UserId = userId;
            return v_SysUserInMenu;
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
        /// MenuId is a string key here, while v_SysUserOnline types its MenuId as a nullable long,
        /// so values moving between the two types need an explicit conversion.
        /// </summary>
        private string _MenuId;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string MenuId
        {
            get
            {
                return _MenuId;
            }
            set
            {
                // Only differing values are reported, so setting the same key again on a tracked
                // object does not trip the framework's rule against key changes.
                if (_MenuId != value)
                {
                    ReportPropertyChanging("MenuId");
                    _MenuId = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MenuId");
                }
            }
        }
        
        private string _MenuName;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string MenuName
        {
            get
            {
                return _MenuName;
            }
            set
            {
                if (_MenuName != value)
                {
                    ReportPropertyChanging("MenuName");
                    _MenuName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MenuName");
                }
            }
        }
        
        private string _NavigateUrl;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string NavigateUrl
        {
            get
            {
                return _NavigateUrl;
            }
            set
            {
                ReportPropertyChanging("NavigateUrl");
                // Passing true to SetValidValue lets NavigateUrl be null, so consumers must check
                // for null before using it as a link.
                _NavigateUrl = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NavigateUrl");
            }
        }
        
        private string _Target;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Target
        {
            get
            {
                return _Target;
            }
            set
            {
                ReportPropertyChanging("Target");
                _Target = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Target");
            }
        }
        
        /// <summary>
        /// SortId is a nullable int, so code that sorts on it must handle the null case, which
        /// HasValue reveals.
        /// </summary>
        private Nullable<int> _SortId;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> SortId
        {
            get
            {
                return _SortId;
            }
            set
            {
                ReportPropertyChanging("SortId");
                _SortId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortId");
            }
        }
        
        /// <summary>
        /// IsValidate and IsShow are three-valued: true, false or null. A test such as IsShow ==
        /// true treats null the same as false.
        /// </summary>
        private Nullable<bool> _IsValidate;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<bool> IsValidate
        {
            get
            {
                return _IsValidate;
            }
            set
            {
                ReportPropertyChanging("IsValidate");
                _IsValidate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsValidate");
            }
        }
        
        private Nullable<bool> _IsShow;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<bool> IsShow
        {
            get
            {
                return _IsShow;
            }
            set
            {
                ReportPropertyChanging("IsShow");
                _IsShow = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsShow");
            }
        }
        
        /// <summary>
        /// Because UserId is a key member, the context can hold only one object per combination of
        /// Id, MenuId, MenuName and UserId, and it rejects a change to UserId once the object is
        /// attached.
        /// </summary>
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
        
        private string _IconName;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string IconName
        {
            get
            {
                return _IconName;
            }
            set
            {
                ReportPropertyChanging("IconName");
                _IconName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IconName");
            }
        }
    }
}
