namespace DataServicesDemo
{
    using System.Linq;
    using Xunit;

    public class EmployeeEntityTests
    {
        // Adds employee id afresh, with compensation details unless salary is null, as the Employee Entry client does.
        public static void AddEmployee(short id, string firstName, decimal? salary)
        {
            using (EmployeeEntity context = new EmployeeEntity())
            {
                context.ExecuteStoreCommand("DELETE FROM tblCompDtls WHERE EmpId = {0}", id);
                context.ExecuteStoreCommand("DELETE FROM tblEmp WHERE EmpID = {0}", id);
                tblEmp employee = tblEmp.CreatetblEmp(id);
                employee.FirstName = firstName;
                employee.Age = 30;
                employee.Country = "India";
                context.AddTotblEmp(employee);
                if (salary != null)
                {
                    tblCompDtls details = tblCompDtls.CreatetblCompDtls(id);
                    details.Grade = "B";
                    details.Salary = salary;
                    details.Stocks = 10;
                    details.tblEmp = employee;
                    context.AddTotblCompDtls(details);
                }
                context.SaveChanges();
            }
        }

        [Fact]
        public void AddsEmployeeWithCompensationDetails()
        {
            AddEmployee(901, "Asha", 1234.50m);
            using (EmployeeEntity context = new EmployeeEntity())
            {
                tblEmp employee = Assert.Single(context.tblEmp.Where(e => e.EmpID == 901).ToList());
                Assert.Equal("Asha", employee.FirstName);
                Assert.Equal((short)30, employee.Age);
                context.LoadProperty(employee, "tblCompDtls");
                Assert.Equal(10, employee.tblCompDtls.Stocks);
                Assert.Equal(1234.50m, Assert.Single(context.tblCompDtls.Where(d => d.EmpId == 901).ToList()).Salary);
            }
        }
    }
}
