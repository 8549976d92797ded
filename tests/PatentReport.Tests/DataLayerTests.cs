/*
 * Tests of the BLL classes over the database, one freshly reset per test. They add rows through
 * entity objects and read them back through raw Jet SQL, where GUIDs are written as {guid}
 * literals. Together they cover round-tripping of dates, doubles and GUIDs, counting with Exists,
 * deleting with "delete *" statements, and the return values of an update without a key and of a
 * batch delete.
 */
using System;
using System.Collections.Generic;
using PatentReport.BLL;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>The data layer as the program uses it: BLL classes over BaseDAL and Patent.mdb.</summary>
    [Collection(TestDb.Collection)]
    public class DataLayerTests
    {
        /// <summary>
        /// Fixed codes fill the remaining columns, so only the patent number and unit code vary
        /// between calls.
        /// </summary>
        private static Model.Patents NewPatent(string no, string legalcode = "U1")
        {
            return new Model.Patents
            {
                PATENTNAME = "专利" + no, PATENTNO = no, LEGALCODE = legalcode, APPLYTYPE = "10030002",
                PATENTTYPE = "10040001", PGUID = Guid.NewGuid(), LEGALSTATUS = 10080001, PLEVEL = 1
            };
        }

        [Fact]
        public void AddedRowsComeBackWithTheirValues()
        {
            TestDb.Reset();
            Patents patents = new Patents();
            Model.Patents p = NewPatent("ZL201410000001");
            // Seconds are included so the read-back comparison proves the time part is stored in
            // full.
            p.APPLYDATE = new DateTime(2014, 11, 8, 9, 30, 15);
            Assert.Equal(1, patents.Add(p));
            Model.Patents back = patents.SelectByObject("select * from patents where pguid={" + p.PGUID + "}");
            Assert.Equal(p.PGUID, back.PGUID);
            Assert.Equal(p.APPLYDATE, back.APPLYDATE);
            // ENDDATE was never set, yet it reads back as 1899-12-30, day zero of OLE Automation
            // dates.
            Assert.Equal(new DateTime(1899, 12, 30), back.ENDDATE);
            Assert.Equal(10080001, back.LEGALSTATUS);
            Assert.Equal(p.PATENTNAME, back.PATENTNAME);

            Implements implements = new Implements();
            // Fractional fees check that doubles round-trip exactly, 12.5 and 1000.25 here.
            Assert.Equal(1, implements.Add(new Model.Implements { PGUID = p.PGUID, IMPLEMENTTYPE = 10060003, LICENSEFEE = 12.5, TRANSFERFEE = 1000.25, EFFECTIVEDATE = new DateTime(2015, 1, 2) }));
            Model.Implements i = implements.SelectByObject("select * from implements where pguid={" + p.PGUID + "}");
            Assert.Equal(12.5, i.LICENSEFEE);
            Assert.Equal(1000.25, i.TRANSFERFEE);
            Assert.Equal(new DateTime(2015, 1, 2), i.EFFECTIVEDATE);
        }

        [Fact]
        public void ExistsAndDeleteFindLawsByGuid()
        {
            TestDb.Reset();
            Laws laws = new Laws();
            Guid g = Guid.NewGuid();
            Assert.Equal(1, laws.Add(new Model.Laws { PGUID = g, LAWSTATUS = 10080001, CHANGEDATE = DateTime.Today, DESCRIPTION = "" }));
            string where = " from laws where pguid={" + g + "} and lawstatus=10080001";
            // Exists returns the count of the select count(*) query: 1 for the added row and 0 for
            // an unknown GUID.
            Assert.Equal(1, laws.Exists("select count(*)" + where));
            Assert.Equal(0, laws.Exists("select count(*) from laws where pguid={" + Guid.NewGuid() + "}"));
            // Delete returns the number of rows removed, 1 here, after which the same count reads
            // 0.
            Assert.Equal(1, laws.Delete("delete *" + where));
            Assert.Equal(0, laws.Exists("select count(*)" + where));
        }

        [Fact]
        public void UpdateBuiltFromAnEntityWithoutKeyChangesNoRowAndBatchDeleteReportsSuccess()
        {
            TestDb.Reset();
            Laws laws = new Laws();
            Guid g = Guid.NewGuid();
            for (int s = 1; s <= 2; s++)
                Assert.Equal(1, laws.Add(new Model.Laws { PGUID = g, LAWSTATUS = s, CHANGEDATE = DateTime.Today, DESCRIPTION = "" }));
            // The anonymous object has only DESCRIPTION, so the statement is built without any key
            // condition.
            string sql = new PatentReport.DAL.Laws().GetSqlByUpdateData("update Laws set ", new { DESCRIPTION = "改" });
            // The update returns -1, and no row takes the new description.
            Assert.Equal(-1, laws.Update(sql));
            Assert.Equal(0, laws.Exists("select count(*) from laws where DESCRIPTION='改'"));
            // Each statement deletes one row, and the batch is expected to return 3; the count
            // that follows proves both rows are gone.
            Assert.Equal(3, laws.Deletes(new List<string> { "delete * from laws where lawstatus=1", "delete * from laws where lawstatus=2" }));
            Assert.Equal(0, laws.Exists("select count(*) from laws where pguid={" + g + "}"));
        }
    }
}
