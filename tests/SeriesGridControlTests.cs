/*
 * Tests SeriesGridControl against a live ODBC data source. Each test gets a fresh instance: the
 * constructor inserts three series for one study and one for another, and Dispose disposes the
 * control and deletes those rows. Assertions reach into the control's inner DataGridView to check
 * the populated cells, sort comparison, row selection, the SelectionChanged sender, sizing and
 * clearing.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms wants its controls made and used on one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValdaRix.Viewer.UserControls.Tests {
    public class SeriesGridControlTests : IDisposable {
        private const string Study = "1.2.999.7001";
        private const string OtherStudy = "1.2.999.7002";
        /// <summary>
        /// Built anew for each test, because xUnit constructs the class once per test.
        /// </summary>
        private SeriesGridControl _control = new SeriesGridControl();

        public SeriesGridControlTests() {
            // The rows are inserted out of series-number order, so the tests can show that the
            // grid reorders them.
            Insert(Study + ".1", Study, "10", "Axial", "20240131", "101530.123456", "CT", 120);
            // The NULL description and image count and the short date and time test what the
            // display patterns pass through unchanged.
            Insert(Study + ".2", Study, "9", null, "2024", "1015", "CT", null);
            Insert(Study + ".3", Study, "2", "Scout", "20240130", "235959", "MR", 3);
            Insert(OtherStudy + ".1", OtherStudy, "1", "Other", "20230101", "000000", "US", 1);
        }

        public void Dispose() {
            _control.Dispose();
            // Deletes the rows of both studies so that one test's data does not show up in the
            // next.
            Execute("DELETE FROM series WHERE StudyInstanceUID IN (?, ?)", Study, OtherStudy);
        }

        private DataGridView Grid {
            // Assumes the grid is the control's first child control.
            get { return (DataGridView)_control.Controls[0]; }
        }

        [Fact]
        public void PopulateListsTheStudysSeriesByNumber() {
            // A study with no rows yields an empty grid.
            _control.Populate("1.2.999.7003");
            Assert.Equal(0, _control.RowCount);

            _control.Populate(Study);

            Assert.Equal(3, _control.RowCount);
            // The expected order is 2, 9, 10. This is numeric order, since sorting as text would
            // give 10, 2, 9.
            Assert.Equal(new[] { "2", "Scout", "2024/01/30", "23:59:59", "MR", "3", Study + ".3" }, Cells(0));
            // The NULL description shows as an empty string and the NULL count as 0.
            Assert.Equal(new[] { "9", "", "2024", "1015", "CT", "0", Study + ".2" }, Cells(1));
            Assert.Equal(new[] { "10", "Axial", "2024/01/31", "10:15:30", "CT", "120", Study + ".1" }, Cells(2));
            Assert.Equal(3, _control.SeriesList.Count);
            Assert.Equal(Study, _control.StudyUID);
        }

        [Fact]
        public void SortCompareComparesSeriesNumbersAsIntegersAndOtherColumnsAsStrings() {
            _control.Populate(Study);

            DataGridViewSortCompareEventArgs e = Compare("SeriesNumber", "9", "10");
            Assert.True(e.SortResult < 0);
            Assert.True(e.Handled);
            // A number that does not parse sorts below 1 and equal to 0, so it is compared as 0.
            Assert.True(Compare("SeriesNumber", "x", "1").SortResult < 0);
            Assert.Equal(0, Compare("SeriesNumber", "x", "0").SortResult);
            Assert.True(Compare("SeriesDescription", "Scout", "Axial").SortResult > 0);
            // The Images column compares as text, so "9" ranks above "10".
            Assert.True(Compare("Images", "9", "10").SortResult > 0);
        }

        [Fact]
        public void SelectRowsStopsAtTheFirstIndexOutOfRange() {
            _control.Populate(Study);

            Assert.Equal(2, _control.SelectRows(Indices(0, 2)));
            Assert.Equal(2, _control.SelectedRows.Count);
            // Index 5 is past the last row, so selection stops there. The later index 0 is never
            // selected, the call returns 1, and the earlier selection is replaced.
            Assert.Equal(1, _control.SelectRows(Indices(1, 5, 0)));
            Assert.Single(_control.SelectedRows);
            Assert.True(Grid.Rows[1].Selected);
            _control.ClearSelection();
            Assert.Empty(_control.SelectedRows);
        }

        [Fact]
        public void SelectionChangedReachesTheHostWithTheGridAsSender() {
            _control.Populate(Study);
            List<object> senders = new List<object>();
            _control.SelectionChanged += delegate(object sender, EventArgs e) { senders.Add(sender); };

            _control.SelectRows(Indices(1));

            Assert.NotEmpty(senders);
            // Handlers receive the inner grid as sender, not the SeriesGridControl.
            Assert.All(senders, sender => Assert.Same(Grid, sender));
        }

        [Fact]
        public void ShrinkCollapsesToMinimumSizeAndExpandRestores() {
            _control.MinimumSize = new Size(120, 24);

            _control.Expand(new Size(600, 140));
            Assert.Equal(new Size(600, 140), _control.Size);
            Assert.False(_control.IsHidden);
            // Shrink sets the size to MinimumSize and marks the control as hidden.
            _control.Shrink();
            Assert.Equal(new Size(120, 24), _control.Size);
            Assert.True(_control.IsHidden);
        }

        [Fact]
        public void ClearEmptiesTheGridSoTheNextPopulateShowsOnlyTheNewStudy() {
            _control.Populate(Study);

            _control.Clear();
            Assert.Equal(0, _control.RowCount);
            Assert.Empty(_control.SeriesList);
            // After Clear, populating another study shows only that study's single row.
            _control.Populate(OtherStudy);
            Assert.Equal(new[] { "1", "Other", "2023/01/01", "00:00:00", "US", "1", OtherStudy + ".1" }, Cells(0));
            Assert.Equal(1, _control.RowCount);
        }

        private string[] Cells(int row) {
            string[] values = new string[Grid.ColumnCount];
            for (int i = 0; i < values.Length; i++) {
                // The cast requires every cell to hold a string, which is why numbers such as the
                // image count are compared as text.
                values[i] = (string)Grid.Rows[row].Cells[i].Value;
            }
            return values;
        }

        // Mono's DataGridView sorts without raising SortCompare; .NET's raises it through OnSortCompare.
        private DataGridViewSortCompareEventArgs Compare(string column, string value1, string value2) {
            DataGridViewSortCompareEventArgs e = new DataGridViewSortCompareEventArgs(Grid.Columns[column], value1, value2, 0, 1);
            // OnSortCompare is protected, so reflection is used to raise SortCompare directly on
            // the grid.
            typeof(DataGridView).GetMethod("OnSortCompare", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid, new object[] { e });
            return e;
        }

        private static List<SeriesSelectionType> Indices(params int[] indices) {
            List<SeriesSelectionType> list = new List<SeriesSelectionType>();
            foreach (int index in indices) {
                SeriesSelectionType selection = new SeriesSelectionType();
                selection.Index = index;
                list.Add(selection);
            }
            return list;
        }

        private static void Insert(string uid, string study, string number, string description, string date, string time, string modality, object images) {
            Execute("INSERT INTO series (SeriesInstanceUID, StudyInstanceUID, SeriesNumber, SeriesDescription, SeriesDate, SeriesTime, Modality, NumberOfSeriesRelatedInstances) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                uid, study, number, description, date, time, modality, images);
        }

        private static void Execute(string sql, params object[] values) {
            using (OdbcConnection connection = new OdbcConnection("Dsn=PacsCube_MySQL")) {
                connection.Open();
                using (OdbcCommand command = new OdbcCommand(sql, connection)) {
                    foreach (object value in values) {
                        // Names p0, p1 and so on only need to be distinct, because parameters bind
                        // by position. A null argument is sent as DBNull.Value, which ADO.NET uses
                        // for SQL NULL.
                        command.Parameters.AddWithValue("p" + command.Parameters.Count, value ?? DBNull.Value);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
