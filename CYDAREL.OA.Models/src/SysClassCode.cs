/*
 * Stores one SysClassCode row as an Entity Framework entity. It has a key Id; string fields
 * MainCode, ClassCode, ClassName and SortNo; and paired general slots of four kinds: two strings,
 * two ints, two doubles and two dates. It declares no navigation properties, so it is linked to
 * other data only through values that calling code compares. Every setter except Id's raises
 * ReportPropertyChanging, stores the value through StructuralObject.SetValidValue, and raises
 * ReportPropertyChanged, even when the value has not changed.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// Because there are no navigation properties, IsReference=true has no cycles to resolve here,
    /// but it still makes each instance serialize with an object id.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysClassCode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SysClassCode : EntityObject
    {
        /// <summary>
        /// 创建新的 SysClassCode 对象。
        /// </summary>
        /// <param name="id">Id 属性的初始值。</param>
        public static SysClassCode CreateSysClassCode(global::System.Int64 id)
        {
            // Only the key is set. All other properties start null, including the numeric and date
            // slots, which are nullable.
            SysClassCode sysClassCode = new SysClassCode();
            sysClassCode.Id = id;
            return sysClassCode;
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
                // Setting Id to the value it already holds raises no change events. Any other
                // value is reported and stored.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        #region Primitive Properties

        private global::System.String _MainCode;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MainCode
        {
            get
            {
                return _MainCode;
            }
            set
            {
                // MainCode and ClassCode are separate strings. Nothing here combines or validates
                // them, so any pairing rule lives in calling code.
                ReportPropertyChanging("MainCode");
                _MainCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MainCode");
            }
        }

        private global::System.String _ClassCode;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ClassCode
        {
            get
            {
                return _ClassCode;
            }
            set
            {
                // A null ClassCode is accepted because SetValidValue is told the property is
                // nullable.
                ReportPropertyChanging("ClassCode");
                _ClassCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClassCode");
            }
        }

        private global::System.String _ClassName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ClassName
        {
            get
            {
                return _ClassName;
            }
            set
            {
                // ClassName is stored as given, with no trimming or length check in this class.
                ReportPropertyChanging("ClassName");
                _ClassName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClassName");
            }
        }

        private global::System.String _CharOne;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CharOne
        {
            get
            {
                return _CharOne;
            }
            set
            {
                // CharOne and CharTwo follow the same nullable-string pattern; SetValidValue with
                // true accepts null for each.
                ReportPropertyChanging("CharOne");
                _CharOne = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CharOne");
            }
        }

        private global::System.String _CharTwo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CharTwo
        {
            get
            {
                return _CharTwo;
            }
            set
            {
                // The notification pair surrounds the write, so an attached context records
                // CharTwo's original value before it changes.
                ReportPropertyChanging("CharTwo");
                _CharTwo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CharTwo");
            }
        }

        private Nullable<global::System.Int32> _IntOne;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IntOne
        {
            get
            {
                return _IntOne;
            }
            set
            {
                // IntOne is an int? and starts null, so a missing value reads as null rather than
                // 0.
                ReportPropertyChanging("IntOne");
                _IntOne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntOne");
            }
        }

        private Nullable<global::System.Int32> _IntTwo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IntTwo
        {
            get
            {
                return _IntTwo;
            }
            set
            {
                // Assigning the same IntTwo value again still reports a change, because there is
                // no equality check as Id has.
                ReportPropertyChanging("IntTwo");
                _IntTwo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IntTwo");
            }
        }

        private Nullable<global::System.Double> _FloatOne;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> FloatOne
        {
            get
            {
                return _FloatOne;
            }
            set
            {
                // FloatOne is a nullable double. Values such as 0.1 keep the usual binary
                // floating-point rounding.
                ReportPropertyChanging("FloatOne");
                _FloatOne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FloatOne");
            }
        }

        private Nullable<global::System.Double> _FloatTwo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> FloatTwo
        {
            get
            {
                return _FloatTwo;
            }
            set
            {
                // FloatTwo follows FloatOne: it is nullable, passes through SetValidValue and
                // raises a change notification on every set.
                ReportPropertyChanging("FloatTwo");
                _FloatTwo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FloatTwo");
            }
        }

        private Nullable<global::System.DateTime> _TimeOne;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TimeOne
        {
            get
            {
                return _TimeOne;
            }
            set
            {
                // TimeOne holds whatever DateTime is assigned. Its Kind is not changed by this
                // setter.
                ReportPropertyChanging("TimeOne");
                _TimeOne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeOne");
            }
        }

        private Nullable<global::System.DateTime> _TimeTwo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TimeTwo
        {
            get
            {
                return _TimeTwo;
            }
            set
            {
                // TimeTwo is independent of TimeOne; no ordering between the two dates is enforced
                // here.
                ReportPropertyChanging("TimeTwo");
                _TimeTwo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeTwo");
            }
        }

        private global::System.String _SortNo;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SortNo
        {
            get
            {
                return _SortNo;
            }
            set
            {
                // SortNo is a string here. Ordering by it compares text, so "10" sorts before "9"
                // unless values are padded, such as "09".
                ReportPropertyChanging("SortNo");
                _SortNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SortNo");
            }
        }

        #endregion
    }
}
