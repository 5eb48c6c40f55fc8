/*
 * Defines the object context for the EmployeeModel container. It gives queries over the
 * tblCompDtls and tblEmp entity sets and methods that queue new entities for insertion. Each query
 * is built on first access and cached in a field, so later reads reuse it.
 */
namespace DataServicesDemo
{
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    public class EmployeeEntity : ObjectContext
    {
        /// <summary>
        /// Reads the connection string from the EmployeeEntity entry in the application config, and
        /// the second argument names the default container.
        /// </summary>
        public EmployeeEntity()
            : base("name=EmployeeEntity", "EmployeeEntity")
        {
        }
        public EmployeeEntity(string connectionString)
            : base(connectionString, "EmployeeEntity")
        {
        }
        public EmployeeEntity(EntityConnection connection)
            : base(connection, "EmployeeEntity")
        {
        }
    
        ObjectQuery<tblCompDtls> _tblCompDtls;

        public ObjectQuery<tblCompDtls> tblCompDtls
        {
            get
            {
                if (_tblCompDtls == null)
                {
                    // The bracketed name selects the entity set, and no query parameters are
                    // passed.
                    _tblCompDtls = CreateQuery<tblCompDtls>("[tblCompDtls]", new ObjectParameter[0]);
                }
                return _tblCompDtls;
            }
        }

        ObjectQuery<tblEmp> _tblEmp;

        public ObjectQuery<tblEmp> tblEmp
        {
            get
            {
                if (_tblEmp == null)
                {
                    _tblEmp = CreateQuery<tblEmp>("[tblEmp]", new ObjectParameter[0]);
                }
                return _tblEmp;
            }
        }
    
        public void AddTotblCompDtls(tblCompDtls tblCompDtls)
        {
            // Only attaches the object to the context as added, so nothing reaches the database
            // until SaveChanges runs.
            base.AddObject("tblCompDtls", tblCompDtls);
        }
    
        public void AddTotblEmp(tblEmp tblEmp)
        {
            base.AddObject("tblEmp", tblEmp);
        }
    }
}
