/*
 * Seeds employee rows through the EF context, then checks them directly in the database and over
 * HTTP through a DataServiceHost that the static constructor opens once for the class. HTTP tests
 * go through Send, which asserts the status code and returns the body for comparison with JSON
 * built from the seeded values.
 */
namespace DataServicesDemo
{
    using System;
    using System.Data.Services;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using Xunit;

    public class EmployeeTests
    {
        private const string Ravi = "{\"EmpID\":902,\"FirstName\":\"Ravi\",\"LastName\":null,\"Age\":30,\"Sex\":null,\"City\":null,\"Country\":null}";
        /// <summary>
        /// Compensation row of 902 as seeded, with Salary 5000.25 and Stocks 10, keyed by EmpId,
        /// the tblCompDtls spelling, not tblEmp's EmpID.
        /// </summary>
        private const string RaviDetails = "{\"EmpId\":902,\"Grade\":null,\"Level\":null,\"Salary\":5000.25,\"Stocks\":10}";
        /// <summary>
        /// The trailing slash is needed: HttpListener prefixes must end in one, and the host cuts
        /// the base path's length from each request, so .../EmployeeDataService.svc/tblEmp leaves
        /// tblEmp.
        /// </summary>
        private const string Address = "http://localhost:18080/EmployeeDataService.svc/";

        // Employee 902 with compensation details, 903 without.
        static EmployeeTests()
        {
            AddEmployee(902, "Ravi", 5000.25m);
            AddEmployee(903, "Meena", null);
            new DataServiceHost(typeof(EmployeeDataService), new[] { new Uri(Address) }).Open();
        }

        private static void AddEmployee(short id, string firstName, decimal? salary)
        {
            using (EmployeeEntity context = new EmployeeEntity())
            {
                // Deleting first lets seeding rerun on a used database without duplicate keys; the
                // details row goes first because it points at the employee.
                context.ExecuteStoreCommand("DELETE FROM tblCompDtls WHERE EmpId = {0}; DELETE FROM tblEmp WHERE EmpID = {0}", id);
                tblEmp employee = tblEmp.CreatetblEmp(id);
                employee.FirstName = firstName;
                employee.Age = 30;
                context.AddTotblEmp(employee);
                // A null salary leaves no details row, which the 404 checks for 903 rely on.
                if (salary != null)
                {
                    tblCompDtls details = tblCompDtls.CreatetblCompDtls(id);
                    details.Salary = salary;
                    details.Stocks = 10;
                    details.tblEmp = employee;
                    context.AddTotblCompDtls(details);
                }
                context.SaveChanges();
            }
        }

        private static string Send(string path, HttpStatusCode status = HttpStatusCode.OK, string method = "GET")
        {
            // A 404 or 403 raises no exception, so the body is still read once the status is
            // asserted.
            HttpResponseMessage response = new HttpClient().SendAsync(new HttpRequestMessage(new HttpMethod(method), Address + path)).Result;
            Assert.Equal(status, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void AddsAnEmployeeWithCompensationDetails()
        {
            AddEmployee(901, "Asha", 1234.50m);
            using (EmployeeEntity context = new EmployeeEntity())
            {
                tblEmp employee = Assert.Single(context.tblEmp.Where(e => e.EmpID == 901).ToList());
                context.LoadProperty(employee, "tblCompDtls");
                Assert.Equal(10, employee.tblCompDtls.Stocks);
                Assert.Equal(1234.50m, Assert.Single(context.tblCompDtls.Where(d => d.EmpId == 901).ToList()).Salary);
            }
        }

        [Fact]
        public void ServesTheEntitySets()
        {
            // The host sorts readable set names, so this order does not depend on metadata order.
            Assert.Equal("[\"tblCompDtls\",\"tblEmp\"]", Send(""));
        }

        [Fact]
        public void ServesEveryEntityOfASet()
        {
            string employees = Send("tblEmp");
            Assert.Contains(Ravi, employees);
            Assert.Contains("\"EmpID\":903,\"FirstName\":\"Meena\"", employees);
            Assert.Contains(RaviDetails, Send("tblCompDtls"));
        }

        [Fact]
        public void ServesOneEntityByKey()
        {
            Assert.Equal(Ravi, Send("tblEmp(902)"));
            // 903 has no details row and tblNone is no readable set; both end as 404.
            Send("tblCompDtls(903)", HttpStatusCode.NotFound);
            Send("tblNone(902)", HttpStatusCode.NotFound);
        }

        [Fact]
        public void ServesTheNavigationBothWays()
        {
            Assert.Equal(RaviDetails, Send("tblEmp(902)/tblCompDtls"));
            Assert.Equal(Ravi, Send("tblCompDtls(902)/tblEmp"));
            // Employee 903 exists, but its navigation yields null, which also gives 404.
            Send("tblEmp(903)/tblCompDtls", HttpStatusCode.NotFound);
        }

        [Fact]
        public void RefusesAPost()
        {
            // Any method but GET keeps the 403 the handler sets before checking the method.
            Send("tblEmp", HttpStatusCode.Forbidden, "POST");
        }
    }
}
