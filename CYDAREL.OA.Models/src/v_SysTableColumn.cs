/*
 * Maps one entity type of the GWOAModel conceptual model onto an Entity Framework EntityObject
 * that holds a table's id, name and description, a column's name, description and type, and four
 * optional strings. The factory fills the seven members that make up the entity key. Every setter
 * surrounds its field write with ReportPropertyChanging and ReportPropertyChanged, so the object
 * context's change tracker and any PropertyChanged listeners see each update. Key setters skip
 * that whole sequence when the value is unchanged, but the four optional setters report every
 * assignment.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// With IsReference=true, DataContractSerializer writes each instance once and refers back to
    /// it afterwards, so object graphs with repeated or circular references survive a round trip.
    /// EdmEntityType binds the class to the model type through the namespace and name given here,
    /// so these strings must match the model.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityType(NamespaceName="GWOAModel", Name="v_SysTableColumn")]
    public class v_SysTableColumn : EntityObject
    {
        /// <summary>
        /// Builds a detached instance and sets every key member in parameter order. Each string
        /// passes through a setter that rejects null, so a null columnName, for example, throws a
        /// ConstraintException at that assignment and nothing is returned. MainCode, SqlString,
        /// DisplayField and ValueField stay null until set.
        /// </summary>
        public static v_SysTableColumn Createv_SysTableColumn(long id, long tableId, string columnName, string columnDescription, string columnType, string tableName, string tableDescription)
        {
            v_SysTableColumn v_SysTableColumn = new v_SysTableColumn();
            v_SysTableColumn.Id = id;
            v_SysTableColumn.TableId = tableId;
            v_SysTableColumn.ColumnName = columnName;
            v_SysTableColumn.ColumnDescription = columnDescription;
            v_SysTableColumn.ColumnType = columnType;
            v_SysTableColumn.TableName = tableName;
            v_SysTableColumn.TableDescription = tableDescription;
            return v_SysTableColumn;
        }
        
        /// <summary>
        /// Backing field for the first of seven key members. The context treats two objects that
        /// agree on Id, TableId, ColumnName, ColumnDescription, ColumnType, TableName and
        /// TableDescription as the same entity, so it can track only one of them.
        /// </summary>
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
                // Entity Framework refuses changes to key members of an attached entity once
                // change reporting begins. Skipping equal values lets a tracked object take a
                // re-assignment of its current Id without failing.
                if (_Id != value)
                {
                    // The changing report has to come before the write so the tracker can capture
                    // the old value. The name string must match the property name exactly or the
                    // report is rejected.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        
        private long _TableId;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public long TableId
        {
            get
            {
                return _TableId;
            }
            set
            {
                if (_TableId != value)
                {
                    ReportPropertyChanging("TableId");
                    _TableId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TableId");
                }
            }
        }
        
        private string _ColumnName;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                if (_ColumnName != value)
                {
                    ReportPropertyChanging("ColumnName");
                    // Passing false marks the member non-nullable. A null ColumnName throws a
                    // ConstraintException here, after ReportPropertyChanging has already run and
                    // before ReportPropertyChanged, so the field keeps its old value.
                    _ColumnName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ColumnName");
                }
            }
        }
        
        private string _ColumnDescription;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string ColumnDescription
        {
            get
            {
                return _ColumnDescription;
            }
            set
            {
                if (_ColumnDescription != value)
                {
                    ReportPropertyChanging("ColumnDescription");
                    _ColumnDescription = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ColumnDescription");
                }
            }
        }
        
        private string _ColumnType;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string ColumnType
        {
            get
            {
                return _ColumnType;
            }
            set
            {
                if (_ColumnType != value)
                {
                    ReportPropertyChanging("ColumnType");
                    _ColumnType = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ColumnType");
                }
            }
        }
        
        private string _MainCode;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string MainCode
        {
            get
            {
                return _MainCode;
            }
            set
            {
                // This setter has no equality check, so assigning the same MainCode again still
                // raises both notifications.
                ReportPropertyChanging("MainCode");
                // Passing true allows null, so MainCode can be cleared.
                _MainCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MainCode");
            }
        }
        
        private string _SqlString;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string SqlString
        {
            get
            {
                return _SqlString;
            }
            set
            {
                ReportPropertyChanging("SqlString");
                _SqlString = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SqlString");
            }
        }
        
        private string _DisplayField;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string DisplayField
        {
            get
            {
                return _DisplayField;
            }
            set
            {
                ReportPropertyChanging("DisplayField");
                _DisplayField = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DisplayField");
            }
        }
        
        private string _ValueField;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string ValueField
        {
            get
            {
                return _ValueField;
            }
            set
            {
                ReportPropertyChanging("ValueField");
                _ValueField = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ValueField");
            }
        }
        
        private string _TableName;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                if (_TableName != value)
                {
                    ReportPropertyChanging("TableName");
                    _TableName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TableName");
                }
            }
        }
        
        private string _TableDescription;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string TableDescription
        {
            get
            {
                return _TableDescription;
            }
            set
            {
                if (_TableDescription != value)
                {
                    ReportPropertyChanging("TableDescription");
                    _TableDescription = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TableDescription");
                }
            }
        }
    }
}
