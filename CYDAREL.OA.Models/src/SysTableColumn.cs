/*
 * Defines an Entity Framework entity for the GWOAModel type SysTableColumn, one column row
 * belonging to a SysTable. It holds a required TableId, name, description and type, plus optional
 * MainCode, SqlString, DisplayField and ValueField strings. The SysTable property and
 * SysTableReference read the same EntityReference from the RelationshipManager under
 * FK_SysTableColumn_SysTable, the association SysTable.SysTableColumns also uses. Every scalar
 * setter reports its change to the tracker, and the required strings reject null.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysTableColumn")]
    public class SysTableColumn : EntityObject
    {
        /// <summary>
        /// Sets the key, the owning table id and the three required strings. A null string argument
        /// throws from its setter, so every required member is filled or no entity comes back.
        /// </summary>
        public static SysTableColumn CreateSysTableColumn(long id, long tableId, string columnName, string columnDescription, string columnType)
        {
            SysTableColumn sysTableColumn = new SysTableColumn();
            sysTableColumn.Id = id;
            sysTableColumn.TableId = tableId;
            sysTableColumn.ColumnName = columnName;
            sysTableColumn.ColumnDescription = columnDescription;
            sysTableColumn.ColumnType = columnType;
            return sysTableColumn;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only a real key change is reported; reporting one on a tracked entity throws.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private long _Id;
        #region Primitive Properties
        /// <summary>
        /// Non-nullable long, so it defaults to 0 until set, unlike the nullable ids in other
        /// entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long TableId
        {
            get
            {
                return _TableId;
            }
            set
            {
                ReportPropertyChanging("TableId");
                // No equality guard, so reassigning the same table id still reports a change.
                _TableId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TableId");
            }
        }
        private long _TableId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                ReportPropertyChanging("ColumnName");
                // false makes SetValidValue throw a ConstraintException on null; empty strings
                // pass.
                _ColumnName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ColumnName");
            }
        }
        private string _ColumnName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ColumnDescription
        {
            get
            {
                return _ColumnDescription;
            }
            set
            {
                ReportPropertyChanging("ColumnDescription");
                _ColumnDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ColumnDescription");
            }
        }
        private string _ColumnDescription;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ColumnType
        {
            get
            {
                return _ColumnType;
            }
            set
            {
                ReportPropertyChanging("ColumnType");
                _ColumnType = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ColumnType");
            }
        }
        private string _ColumnType;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string MainCode
        {
            get
            {
                return _MainCode;
            }
            set
            {
                ReportPropertyChanging("MainCode");
                // Optional string: true lets null through.
                _MainCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MainCode");
            }
        }
        private string _MainCode;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        private string _SqlString;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        private string _DisplayField;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        private string _ValueField;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Hidden from XmlSerializer and SOAP serialization to avoid walking back to the table and
        /// its columns; DataContractSerializer still includes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysTableColumn_SysTable", "SysTable")]
        public SysTable SysTable
        {
            get
            {
                // Null when the owning table is not attached or loaded, even though TableId always
                // has a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysTable>("GWOAModel.FK_SysTableColumn_SysTable", "SysTable").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysTable>("GWOAModel.FK_SysTableColumn_SysTable", "SysTable").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SysTable> SysTableReference
        {
            get
            {
                // Same EntityReference as the SysTable property uses; call Load on it to fetch the
                // owning table.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysTable>("GWOAModel.FK_SysTableColumn_SysTable", "SysTable");
            }
            set
            {
                // Null is ignored and the current reference stays; a non-null one is attached
                // through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysTable>("GWOAModel.FK_SysTableColumn_SysTable", "SysTable", value);
                }
            }
        }

        #endregion
    }
}
