/*
 * Drives the record forms on the UI thread that Ui.Run provides, then checks table contents
 * through Database. The add test empties the tables first, opens frmAddRec from the main window
 * and adds the sample record twice. It then checks row counts per table, and that each child key
 * links to a parent row and has two distinct values. The delete test adds a record and deletes it,
 * expecting every table to be empty.
 */
using System;
using cSharp_Gen834X220A1;
using Xunit;

namespace Gen834X220Tests
{
    public class RecordTests
    {
        // Each child table, the parent that it links to, and the key between them
        private static readonly string[,] aLinks =
        {
            { "FunctionalGroupOutbound", "InterchangeOutbound", "InterchangeKey" },
            { "834X220_Header", "FunctionalGroupOutbound", "FunctionalGroupKey" },
            { "834X220_FileEffectiveDates", "834X220_Header", "Headerkey" },
            { "834X220_MemberDetail", "834X220_Header", "Headerkey" },
            { "834X220_MemberSupplementId", "834X220_MemberDetail", "Detailkey" },
            { "834X220_MemberLevelDates", "834X220_MemberDetail", "Detailkey" },
            { "834X220_MemberEmployerSchool", "834X220_MemberDetail", "Detailkey" },
            { "834X220_MemberCustodialResponsiblePerson", "834X220_MemberDetail", "Detailkey" },
            { "834X220_DisabilityInfo", "834X220_MemberDetail", "Detailkey" },
            { "834X220_HealthCoverage", "834X220_MemberDetail", "Detailkey" },
            { "834X220_IdCard", "834X220_HealthCoverage", "HealthCoverageKey" },
            { "834X220_ProviderInfo", "834X220_HealthCoverage", "HealthCoverageKey" },
            { "834X220_CoordinationBenefits", "834X220_HealthCoverage", "HealthCoverageKey" },
            { "834X220_COB_RelatedEntity", "834X220_CoordinationBenefits", "CoordinationBenefitsKey" },
            { "834X220_MemberReportingCategories", "834X220_MemberDetail", "Detailkey" },
        };

        [Fact]
        public void AddARecordTwiceGivesTwoLinkedSets()
        {
            // Counts below are absolute, so rows left by earlier tests must go first
            Database.Clear();

            int nMessageBoxes = Ui.Run(() =>
            {
                frmGen834X220 oMain = new frmGen834X220();
                oMain.Show();
                Ui.Click(oMain, "btnAddDelRec");
                frmAddRec oAddRec = Ui.OpenForm<frmAddRec>();
                Ui.Click(oAddRec, "btnAddRec");
                Ui.Click(oAddRec, "btnAddRec");
            });

            // Two add clicks are expected to give exactly two message boxes, which Ui.Run closes
            // and counts
            Assert.Equal(2, nMessageBoxes);
            foreach (string sTable in Database.aTables)
            {
                // Member level dates, employers and schools, custodial and responsible persons: two rows a set
                int nPerSet = sTable == "834X220_MemberLevelDates" || sTable == "834X220_MemberEmployerSchool"
                    || sTable == "834X220_MemberCustodialResponsiblePerson" ? 2 : 1;
                // For example, 834X220_MemberLevelDates must hold 2 * 2 = 4 rows and
                // 834X220_IdCard 2 * 1 = 2
                Assert.Equal(2 * nPerSet, Database.Count(sTable));
            }
            for (int i = 0; i < aLinks.GetLength(0); i++)
            {
                string sChild = aLinks[i, 0], sParent = aLinks[i, 1], sKey = aLinks[i, 2];
                // Counts child rows whose key has no matching parent row; there must be none
                Assert.Equal(0, Convert.ToInt32(Database.Execute("select count(*) from [" + sChild + "] where [" + sKey + "] not in (select [" + sKey + "] from [" + sParent + "])")));
                // Two distinct keys show that the second add made its own parent rather than
                // reusing the first set's key
                Assert.Equal(2, Convert.ToInt32(Database.Execute("select count(distinct [" + sKey + "]) from [" + sChild + "]")));
            }
        }

        [Fact]
        public void DeleteRecordsEmptiesAllSixteenTables()
        {
            // The tables are not cleared first, so the delete must also remove any rows already
            // there
            int nMessageBoxes = Ui.Run(() =>
            {
                frmAddRec oAddRec = new frmAddRec();
                oAddRec.Show();
                Ui.Click(oAddRec, "btnAddRec");
                // A failure here is caught by Ui.Run and rethrown after the thread ends, and the
                // delete click never runs
                Assert.NotEqual(0, Database.Count("834X220_COB_RelatedEntity"));
                Ui.Click(oAddRec, "btnDelRec");
            });

            // One box is expected for the add and one for the delete
            Assert.Equal(2, nMessageBoxes);
            foreach (string sTable in Database.aTables)
            {
                Assert.Equal(0, Database.Count(sTable));
            }
        }
    }
}
