/*
 * Defines an Entity Framework entity for the GWOAModel type SysTable. It holds a key, a required
 * table name, a required description and an optional remark, plus the collection of SysTableColumn
 * rows under FK_SysTableColumn_SysTable. That association name is the same one
 * SysTableColumn.SysTable uses, so both sides are ends of one relationship. Setters report edits
 * to the change tracker, and the two required strings reject null.
 */
namespace CYDAREL.OA.Models
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GWOAModel", Name="SysTable")]
    public class SysTable : EntityObject
    {
        /// <summary>
        /// Takes every required value at once; a null tableName or tableDescription throws from its
        /// setter before the entity is returned.
        /// </summary>
        public static SysTable CreateSysTable(long id, string tableName, string tableDescription)
        {
            SysTable sysTable = new SysTable();
            sysTable.Id = id;
            sysTable.TableName = tableName;
            sysTable.TableDescription = tableDescription;
            return sysTable;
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
                // Guards the key so only a real change is reported; a key change on a tracked
                // entity throws.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string TableName
        {
            get
            {
                return _TableName;
            }
            set
            {
                ReportPropertyChanging("TableName");
                // false marks TableName as required: null raises a ConstraintException, while an
                // empty string is accepted.
                _TableName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TableName");
            }
        }
        private string _TableName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string TableDescription
        {
            get
            {
                return _TableDescription;
            }
            set
            {
                ReportPropertyChanging("TableDescription");
                _TableDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TableDescription");
            }
        }
        private string _TableDescription;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                ReportPropertyChanging("Remark");
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
        private string _Remark;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Not serialized by XmlSerializer or SOAP; DataContractSerializer includes it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GWOAModel", "FK_SysTableColumn_SysTable", "SysTableColumn")]
        public EntityCollection<SysTableColumn> SysTableColumns
        {
            get
            {
                // The collection starts empty on a new table. Adding a column here also sets that
                // column's SysTable, because both ends share this association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysTableColumn>("GWOAModel.FK_SysTableColumn_SysTable", "SysTableColumn");
            }
            set
            {
                // Null is ignored; a non-null collection is attached through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysTableColumn>("GWOAModel.FK_SysTableColumn_SysTable", "SysTableColumn", value);
                }
            }
        }

        #endregion
    }
}
