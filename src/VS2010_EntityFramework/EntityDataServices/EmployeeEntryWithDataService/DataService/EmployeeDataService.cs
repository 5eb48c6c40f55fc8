/*
 * Publishes the EmployeeEntity object context over HTTP as a WCF Data Service.
 */
using System.Data.Services;

namespace DataServicesDemo
{
    public class EmployeeDataService : DataService<EmployeeEntity>
    {
        public static void InitializeService(IDataServiceConfiguration config)
        {
            // The wildcard covers every entity set, and only read rights are granted.
            config.SetEntitySetAccessRule("*", EntitySetRights.AllRead);
            config.SetServiceOperationAccessRule("*", ServiceOperationRights.AllRead);
        }
    }
}
