using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("EmployeeModel", "FK_tblCompDtls_tblEmp", "tblEmp", RelationshipMultiplicity.One, typeof(DataServicesDemo.tblEmp), "tblCompDtls", RelationshipMultiplicity.ZeroOrOne, typeof(DataServicesDemo.tblCompDtls), true)]

namespace DataServicesDemo
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="EmployeeModel", Name="tblCompDtls")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblCompDtls : EntityObject
    {
        public static tblCompDtls CreatetblCompDtls(global::System.Int16 empId)
        {
            tblCompDtls tblCompDtls = new tblCompDtls();
            tblCompDtls.EmpId = empId;
            return tblCompDtls;
        }

        private Int16 _EmpId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int16 EmpId
        {
            get
            {
                return _EmpId;
            }
            set
            {
                this.ReportPropertyChanging("EmpId");
                _EmpId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EmpId");
            }
        }

        private String _Grade;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String Grade
        {
            get
            {
                return _Grade;
            }
            set
            {
                this.ReportPropertyChanging("Grade");
                _Grade = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Grade");
            }
        }

        private String _Level;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String Level
        {
            get
            {
                return _Level;
            }
            set
            {
                this.ReportPropertyChanging("Level");
                _Level = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Level");
            }
        }

        private Nullable<decimal> _Salary;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> Salary
        {
            get
            {
                return _Salary;
            }
            set
            {
                this.ReportPropertyChanging("Salary");
                _Salary = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Salary");
            }
        }

        private Nullable<int> _Stocks;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> Stocks
        {
            get
            {
                return _Stocks;
            }
            set
            {
                this.ReportPropertyChanging("Stocks");
                _Stocks = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Stocks");
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EmployeeModel", "FK_tblCompDtls_tblEmp", "tblEmp")]
        public tblEmp tblEmp
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblEmp>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblEmp").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblEmp>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblEmp").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblEmp> tblEmpReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblEmp>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblEmp");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblEmp>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblEmp", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="EmployeeModel", Name="tblEmp")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblEmp : EntityObject
    {
        public static tblEmp CreatetblEmp(global::System.Int16 empID)
        {
            tblEmp tblEmp = new tblEmp();
            tblEmp.EmpID = empID;
            return tblEmp;
        }

        private Int16 _EmpID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int16 EmpID
        {
            get
            {
                return _EmpID;
            }
            set
            {
                this.ReportPropertyChanging("EmpID");
                _EmpID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EmpID");
            }
        }

        private String _FirstName;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                this.ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FirstName");
            }
        }

        private String _LastName;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                this.ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LastName");
            }
        }

        private Nullable<short> _Age;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<short> Age
        {
            get
            {
                return _Age;
            }
            set
            {
                this.ReportPropertyChanging("Age");
                _Age = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Age");
            }
        }

        private String _Sex;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String Sex
        {
            get
            {
                return _Sex;
            }
            set
            {
                this.ReportPropertyChanging("Sex");
                _Sex = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Sex");
            }
        }

        private String _City;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String City
        {
            get
            {
                return _City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }

        private String _Country;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public String Country
        {
            get
            {
                return _Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                _Country = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EmployeeModel", "FK_tblCompDtls_tblEmp", "tblCompDtls")]
        public tblCompDtls tblCompDtls
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCompDtls>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblCompDtls").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCompDtls>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblCompDtls").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblCompDtls> tblCompDtlsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCompDtls>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblCompDtls");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblCompDtls>("EmployeeModel.FK_tblCompDtls_tblEmp", "tblCompDtls", value);
                }
            }
        }
    }
}
