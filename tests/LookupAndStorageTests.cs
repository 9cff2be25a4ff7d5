/*
 * Integration tests for the lookups and computed properties of the entity classes, run against the
 * PostgreSQL database named by STAIRWAY_DB. The static constructor drops and recreates that
 * database once, and after that every test shares it. For that reason the tests use distinct names
 * and check membership rather than exact counts. The Status and ToStr checks need no saved data.
 * The other tests write through Save and read through a fresh context.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace LazyTest.Db.Tests
{
    public class LookupAndStorageTests
    {
        /// <summary>
        /// Runs once, before the first test. EnsureDeleted drops the whole STAIRWAY_DB database, so
        /// it must not point at data worth keeping.
        /// </summary>
        static LookupAndStorageTests()
        {
            var context = new StairwayEntities();
            context.Database.EnsureDeleted();
            context.Database.EnsureCreated();
        }

        /// <summary>
        /// Each call commits on its own context, so later reads through a new context come from the
        /// database and not from tracked objects.
        /// </summary>
        private static void Save(params object[] records)
        {
            var context = new StairwayEntities();
            context.AddRange(records);
            context.SaveChanges();
        }

        [Fact]
        public void GetUserMatchesTrimmedNameAndPassword()
        {
            var user = new CoUser { UserName = " alice ", Password = "secret ", CreationTime = DateTime.Now, LastUpdationTime = DateTime.Now };
            Save(user);

            // The stored values are " alice " and "secret ", but the lookup passes "alice" and "
            // secret". A match therefore shows that both sides are trimmed before they are
            // compared.
            Assert.Equal(user.UID, CoUser.GetUser("alice", " secret").UID);
            Assert.Null(CoUser.GetUser("alice", "wrong"));
        }

        [Fact]
        public void FindByNameGivesTheProviderOrNull()
        {
            // The name must be unique because every test shares one database.
            Save(new CourseProvider { Name = "Find Me", Tel = "123" });

            Assert.Equal("123", CourseProvider.FindByName("Find Me").Tel);
            Assert.Null(CourseProvider.FindByName("Nobody"));
        }

        [Fact]
        public void GetAllGivesEveryProvider()
        {
            Save(new CourseProvider { Name = "All 1" }, new CourseProvider { Name = "All 2" });

            // Other tests save providers too, so the test only checks that both names are present,
            // not how many rows there are.
            var names = CourseProvider.GetAll().Select(p => p.Name).ToList();
            Assert.Contains("All 1", names);
            Assert.Contains("All 2", names);
        }

        [Fact]
        public void ApplyFormStatusFollowsItsFlags()
        {
            // These objects are never saved, so Status depends only on the flags. With every flag
            // false, Status is an empty string.
            Assert.Equal("审核中", new OEMSNApplyForm { IsWaitingForReview = true }.Status);
            Assert.Equal("已审核——正在生成序列号", new OEMSNApplyForm { IsGenerating = true }.Status);
            Assert.Equal("已完成", new OEMSNApplyForm { IsFinished = true }.Status);
            Assert.Equal("", new OEMSNApplyForm().Status);
        }

        [Fact]
        public void SalesOrderStatusFollowsItsFlags()
        {
            Assert.Equal("生成中", new OEMSNSalesOrder { IsGenerating = true }.Status);
            Assert.Equal("完成", new OEMSNSalesOrder { IsFinished = true }.Status);
            Assert.Equal("", new OEMSNSalesOrder().Status);
        }

        [Fact]
        public void SNsReadsTheRelatedSerialNumbers()
        {
            // These rows must be saved first because SNs reads LazyTestSN rows from the database.
            // SN-C is saved but left out of the list, so it must not appear.
            Save(new LazyTestSN { SN = "SN-A" }, new LazyTestSN { SN = "SN-B" }, new LazyTestSN { SN = "SN-C" });

            // The expected result follows the list order, B then A, rather than the order the rows
            // were inserted. The empty entry after the trailing comma yields nothing.
            var order = new OEMSNSalesOrder { RelatedSNs = "SN-B,SN-A," };
            Assert.Equal(new[] { "SN-B", "SN-A" }, order.SNs.Select(sn => sn.SN));
        }

        [Fact]
        public void ToStrNamesEveryQuestionType()
        {
            Assert.Equal("案例分析", QstnTypes.Combination.ToStr());
            Assert.Equal("填空", QstnTypes.Completion.ToStr());
            Assert.Equal("判断", QstnTypes.Judgement.ToStr());
            Assert.Equal("多选", QstnTypes.MultipleChoice.ToStr());
            Assert.Equal("简答", QstnTypes.ShortAnswer.ToStr());
            Assert.Equal("单选", QstnTypes.SingleChoice.ToStr());
        }

        [Fact]
        public void RecordsAreKeptWithTheirValues()
        {
            var now = DateTime.Now;
            var provider = new CourseProvider { Name = "Kept" };
            provider.Course.Add(new Course());
            provider.Admin.Add(new Admin());
            var org = new ERPOrg { OrgName = "Org" };
            var form = new OEMSNApplyForm { Amount = 5, CreationTime = now, ReviewedTime = now, Price = 9.5m };
            var order = new OEMSNSalesOrder { OrderNo = "SO-1", CreationTime = now, ProxyUID = Guid.NewGuid() };
            var report = new ReportOEMProxySNDaily { Count = 3, Date = now.Date, RelatedSNCount = 2 };
            Save(provider, org, form, order, report);

            var context = new StairwayEntities();
            // This context sets up no lazy loading, so without Include the Course and Admin
            // collections would come back empty.
            var keptProvider = context.CourseProvider.Include(p => p.Course).Include(p => p.Admin).Single(p => p.UID == provider.UID);
            Assert.Equal(provider.Course.Single().UID, keptProvider.Course.Single().UID);
            Assert.Equal(provider.Admin.Single().UID, keptProvider.Admin.Single().UID);
            Assert.Equal("Org", context.ERPOrg.Find(org.UID).OrgName);
            var keptForm = context.OEMSNApplyForm.Find(form.UID);
            // A timestamp column keeps microseconds, while DateTime counts 100 ns ticks. A
            // fraction such as .1234567 s comes back as about .123456 s, and the 1 ms tolerance
            // absorbs that difference.
            Assert.Equal(now, keptForm.ReviewedTime.Value, TimeSpan.FromMilliseconds(1));
            Assert.Equal(9.5m, keptForm.Price);
            var keptOrder = context.OEMSNSalesOrder.Find(order.UID);
            Assert.Equal(now, keptOrder.CreationTime, TimeSpan.FromMilliseconds(1));
            Assert.Equal(order.ProxyUID, keptOrder.ProxyUID);
            var keptReport = context.ReportOEMProxySNDaily.Find(report.UID);
            // now.Date has no time part, so the value survives the round trip exactly and no
            // tolerance is needed.
            Assert.Equal(now.Date, keptReport.Date);
            Assert.Equal(2, keptReport.RelatedSNCount);
        }
    }
}
