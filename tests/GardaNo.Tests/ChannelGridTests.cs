/*
 * Checks that choices in FormMain's channel grid reach the channel records and that some cells are
 * locked. Choose goes through the grid's own edit path instead of setting cell values directly.
 */
using System.Windows.Forms;
using GardaNo._0;
using GardaNo._0.Data;
using Xunit;

namespace GardaNo.Tests
{
    public class ChannelGridTests
    {
        /// <summary>
        /// Picks a value in a grid cell's drop-down and leaves the cell, as a user does.
        /// </summary>
        static void Choose(DataGridView grid, int row, int column, string value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit creates the combo box as EditingControl, and EndEdit commits the picked
            // item back to the cell.
            grid.BeginEdit(false);
            ((ComboBox)grid.EditingControl).SelectedItem = value;
            grid.EndEdit();
        }

        [Fact]
        public void ChoicesInTheGridAreStoredInThePlan()
        {
            using (var main = Ui.StartMain())
            {
                var grid = Ui.Grid(main);
                var channel = Ui.Get<DataApplication>(main, "dataApplication").dataChannelInfor[0];
                Choose(grid, 0, 3, "D023N");
                // D023N is expected as code 1 with the flag set, and 254.1 below as 50 with it
                // clear.
                Assert.Equal(1, channel.RxCtsDcs);
                Assert.True(channel.RxByCtcOrDcsFlag);
                Choose(grid, 0, 4, "254.1");
                Assert.Equal(50, channel.TxCtsDcs);
                Assert.False(channel.TxByCtcOrDcsFlag);
                Choose(grid, 0, 5, "LOW");
                Choose(grid, 0, 7, "ON");
                Choose(grid, 0, 8, "OFF");
                Assert.Equal(new[] { 0, 1, 0 }, new[] { channel.PowerMode, channel.BusyLock, channel.ChannelEnable });
            }
        }

        [Fact]
        public void FrequenciesAndFixedPowersAreReadOnly()
        {
            using (var main = Ui.StartMain())
            {
                var grid = Ui.Grid(main);
                Assert.True(grid.Rows[0].Cells[1].ReadOnly && grid.Rows[0].Cells[2].ReadOnly && grid.Rows[0].Cells[6].ReadOnly);
                Assert.False(grid.Rows[6].Cells[5].ReadOnly);
                // In the FCC plan rows 7 to 13 have a fixed power while rows 6 and 14 stay
                // editable; after Ctrl+E switches to CE, rows 0 and 15 are fixed too.
                Assert.True(grid.Rows[7].Cells[5].ReadOnly && grid.Rows[13].Cells[5].ReadOnly);
                Assert.False(grid.Rows[14].Cells[5].ReadOnly);
                Ui.Key(main, Keys.Control | Keys.E);
                Assert.True(grid.Rows[0].Cells[5].ReadOnly && grid.Rows[15].Cells[5].ReadOnly);
            }
        }
    }
}
