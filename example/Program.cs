/*
 * Seeds the database named by the STAIRWAY_DB connection string with sample users, course
 * providers, serial numbers, an apply form, a sales order, an organisation and a daily report,
 * then reads them back and prints the results. All writes go through one context. Reads go through
 * a second context or the static lookups, so the printed values come from the database rather than
 * from objects the first context still tracks. The sales order's RelatedSNs names the two
 * serial-number records saved alongside it, and its SNs output is resolved from those. Each run
 * adds another full set of rows.
 */
using System;
using System.Linq;

namespace LazyTest.Db.Example
{
    public class Program
    {
        public static void Main()
        {
            var context = StairwayDb.GetContext();
            // Creates the schema only when the database is missing; an existing database is left
            // as it is, tables and rows included.
            context.Database.EnsureCreated();

            var now = DateTime.Now;
            var order = new OEMSNSalesOrder { OrderNo = "SO-1", Amount = 2, RelatedSNs = "SN-001,SN-002", IsFinished = true, CreationTime = now };
            var form = new OEMSNApplyForm { OrderNo = "AF-1", Amount = 2, IsWaitingForReview = true, CreationTime = now };
            var org = new ERPOrg { OrgName = "North ERP", SchoolName = "North School", Applicant = "Li Lei" };
            var report = new ReportOEMProxySNDaily { Count = 2, RelatedSNCount = 2, Date = now.Date, RelatedSNs = order.RelatedSNs };
            context.AddRange(
                new CoUser { UserName = "alice", Password = "secret", CreationTime = now, LastUpdationTime = now },
                new CoUser { UserName = "bob", Password = "pass", IsAdmin = true, CreationTime = now, LastUpdationTime = now },
                new CourseProvider { Name = "North School", Tel = "010-1234" },
                new CourseProvider { Name = "South Press", Tel = "021-5678" },
                new LazyTestSN { SN = "SN-001" },
                new LazyTestSN { SN = "SN-002" },
                order, form, org, report);
            // After this commit the UID of order, form, org and report is filled in, and the reads
            // below use it to find the rows again.
            context.SaveChanges();

            // Nothing is tracked in a fresh context, so Find has to query the database instead of
            // returning the objects saved above.
            var readBack = StairwayDb.GetContext();
            Console.WriteLine("GetUser(alice, secret): " + CoUser.GetUser("alice", "secret").UserName);
            Console.WriteLine("GetUser(alice, wrong): " + (CoUser.GetUser("alice", "wrong") == null ? "null" : "found"));
            Console.WriteLine("FindByName(North School): " + CourseProvider.FindByName("North School").Tel);
            Console.WriteLine("GetAll: " + string.Join(", ", CourseProvider.GetAll().Select(p => p.Name)));
            Console.WriteLine("Apply form status: " + readBack.OEMSNApplyForm.Find(form.UID).Status);
            var keptOrder = readBack.OEMSNSalesOrder.Find(order.UID);
            Console.WriteLine("Sales order status: " + keptOrder.Status);
            Console.WriteLine("SNs: " + string.Join(", ", keptOrder.SNs.Select(sn => sn.SN)));
            // Enum.GetValues yields members in numeric order, which here matches the declaration
            // order, Combination first.
            foreach (QstnTypes type in Enum.GetValues(typeof(QstnTypes)))
            {
                Console.WriteLine(type + ": " + type.ToStr());
            }
            var keptOrg = readBack.ERPOrg.Find(org.UID);
            Console.WriteLine("ERPOrg: " + keptOrg.OrgName + ", " + keptOrg.SchoolName + ", " + keptOrg.Applicant);
            var keptReport = readBack.ReportOEMProxySNDaily.Find(report.UID);
            Console.WriteLine("Daily report " + keptReport.Date.ToString("yyyy-MM-dd") + ": " + keptReport.Count + " SNs (" + keptReport.RelatedSNs + ")");
        }
    }
}
