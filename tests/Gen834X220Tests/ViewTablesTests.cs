/*
 * Seeds one sample record, opens frmViewTables through the main form's button, and checks that
 * each of the 16 grids shows as many rows as its table holds. It also checks one interchange cell
 * and the two member level date rows.
 */
using System.Linq;
using System.Windows.Forms;
using cSharp_Gen834X220A1;
using Xunit;

namespace Gen834X220Tests
{
    public class ViewTablesTests
    {
        [Fact]
        public void ViewTablesShowsEachTableInItsGrid()
        {
            // AddRecords clears the tables first, so each count below reflects exactly one set
            Ui.AddRecords(1);

            Ui.Run(() =>
            {
                frmGen834X220 oMain = new frmGen834X220();
                oMain.Show();
                Ui.Click(oMain, "btnViewTables");
                frmViewTables oView = Ui.OpenForm<frmViewTables>();

                DataGridView[] aGrids = oView.Controls.OfType<DataGridView>().ToArray();
                Assert.Equal(16, aGrids.Length);
                foreach (string sTable in Database.aTables)
                {
                    // Each grid is named after its table: dgvInterchange, dgvGroup, dgvHeader, dgvMemberDetail, ...
                    string sName = sTable.Replace("834X220_", "").Replace("Outbound", "").Replace("FunctionalGroup", "Group");
                    // FunctionalGroupOutbound becomes FunctionalGroup, then Group; Single fails if
                    // no grid or more than one grid has the name
                    DataGridView oGrid = aGrids.Single(oCandidate => oCandidate.Name == "dgv" + sName);
                    // The editable grid's blank new row is left out of the count
                    Assert.Equal(Database.Count(sTable), oGrid.Rows.Cast<DataGridViewRow>().Count(oRow => !oRow.IsNewRow));
                }
                DataGridView oInterchange = aGrids.Single(oGrid => oGrid.Name == "dgvInterchange");
                Assert.Equal("SENDER_ID", oInterchange.Rows[0].Cells["ISA06_SenderId"].Value);
                // One set holds two member level date rows, as RecordTests also expects
                Assert.Equal(2, aGrids.Single(oGrid => oGrid.Name == "dgvMemberLevelDates").Rows.Cast<DataGridViewRow>().Count(oRow => !oRow.IsNewRow));
            });
        }
    }
}
