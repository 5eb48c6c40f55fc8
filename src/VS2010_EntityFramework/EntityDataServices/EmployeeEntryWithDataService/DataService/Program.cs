/*
 * Starts the employee data service at the address from the EmployeeDataServiceAddress app setting,
 * then sleeps forever so the process and its opened host stay running.
 */
using System;
using System.Configuration;
using System.Data.Services;
using System.Threading;

namespace DataServicesDemo
{
    public class Program
    {
        public static void Main()
        {
            Uri address = new Uri(ConfigurationManager.AppSettings["EmployeeDataServiceAddress"]);
            new DataServiceHost(typeof(EmployeeDataService), new[] { address }).Open();
            Console.WriteLine("EmployeeDataService is serving " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
