/*
 * Shows the series of one study in a read-only grid. Populate loads series records from ViewerDB
 * into SeriesList, fills one grid row per record, clears the selection and sorts the rows by
 * series number. Populate writes cells from row 0 upward, so the grid and list are expected to be
 * empty first; Clear empties both. Shrink and Expand switch the control between its minimum size
 * and a given size, tracking that in IsHidden, and the grid's SelectionChanged is passed on
 * through this control's own event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaRix.Viewer.Database;

namespace ValdaRix.Viewer.UserControls {
    public partial class SeriesGridControl : UserControl {

        /// <summary>
        /// Set at the end of Populate to the study it loaded; Clear leaves it unchanged.
        /// </summary>
        private string _studyUID = "";
        public string StudyUID {
            get { return _studyUID; }
            set { _studyUID = value; }
        }
        public Point GridLocation {
            get { return Location; }
            set { Location = value; }
        }
        public bool MultiSelect {
            get { return dataGridView1.MultiSelect; }
            set { dataGridView1.MultiSelect = value; }
        }
        public int RowCount {
            get { return dataGridView1.RowCount; }
            set { dataGridView1.RowCount = value; }
        }
        public DataGridViewRow CurrentRow {
            get { return dataGridView1.CurrentRow; }
        }
        public DataGridViewSelectedRowCollection SelectedRows {

            get { return dataGridView1.SelectedRows; }
        }
        
        /// <summary>
        /// Filled by ViewerDB.GetSeries inside Populate.
        /// </summary>
        private List<SeriesType> _seriesList = new List<SeriesType>();
        public List<SeriesType> SeriesList {
            get { return _seriesList; }
        }

        /// <summary>
        /// Starts true, matching the Shrink call in the constructor; Expand sets it false.
        /// </summary>
        private bool _isHidden = true;
        public bool IsHidden {
            get { return _isHidden; }
            set { _isHidden = value; }
        }

        /// <summary>
        /// Taken in the constructor from the designer size (1048 by 150) before Shrink collapses
        /// the control, so a caller can pass it to Expand.
        /// </summary>
        private Size _gridSize;
        public Size GridSize {
            get { return _gridSize; }
            set { _gridSize = value; }
        }

        public delegate void SelectionChangedHandler(object sender, EventArgs e);
        public event SelectionChangedHandler SelectionChanged; 


        public SeriesGridControl() {
            InitializeComponent();
            _gridSize = this.Size;
            _seriesList = new List<SeriesType>();
            Shrink();
        }

        /// <summary>
        /// Selects each entry's row by Index and returns how many were selected. An out-of-range
        /// index throws into the empty catch, which ends the loop, so indices 0, 2 and 99 on five
        /// rows select two rows and return 2.
        /// </summary>
        public int SelectRows(List<SeriesSelectionType> indices) {
            int count = 0;
            try {
                dataGridView1.ClearSelection();
                foreach (SeriesSelectionType series in indices) {
                    dataGridView1.Rows[series.Index].Selected = true;
                    count++;
                }
                dataGridView1.Update();
            } catch (Exception) {
            }
            return count;
        }

        public void Populate(string StudyInstanceUID) {
            ViewerDB db = new ViewerDB();
            db.GetSeries(StudyInstanceUID, _seriesList);
            if (_seriesList.Count > 0) {
                // Rows.Add with a count below 1 throws, so an empty list adds no rows.
                dataGridView1.Rows.Add(_seriesList.Count);
            }
            for (int i = 0; i < _seriesList.Count; i++) {
                SeriesType s = _seriesList[i];
                dataGridView1.Rows[i].Cells[SeriesNumber.Name].Value = s.SeriesNumber;
                dataGridView1.Rows[i].Cells[SeriesDescription.Name].Value = s.SeriesDescription;
                dataGridView1.Rows[i].Cells[SeriesDate.Name].Value = s.SeriesDisplayDate;
                dataGridView1.Rows[i].Cells[SeriesTime.Name].Value = s.SeriesDisplayTime;
                dataGridView1.Rows[i].Cells[Modality.Name].Value = s.SeriesModality;
                // Stored as text, so this column sorts as strings in dataGridView1_SortCompare.
                dataGridView1.Rows[i].Cells[Images.Name].Value = s.SeriesInstances.ToString();
                dataGridView1.Rows[i].Cells[SeriesInstanceUID.Name].Value = s.SeriesInstanceUID;
                
            }
            dataGridView1.ClearSelection();
            dataGridView1.Refresh();
            // Sorting reorders the grid rows, so grid row i need not match SeriesList[i]
            // afterwards; the hidden SeriesInstanceUID cell identifies each row's series.
            dataGridView1.Sort(dataGridView1.Columns[SeriesNumber.Name], ListSortDirection.Ascending);
            StudyUID = StudyInstanceUID;
        }


        public void ClearSelection() {
            dataGridView1.ClearSelection();
        }

        public void Shrink() {
            Size = MinimumSize;
            _isHidden = true;
        }
        public void Expand(Size sz) {
            Size = sz;
            _isHidden = false;
        }

        public void Clear() {
            dataGridView1.Rows.Clear();
            _seriesList.Clear();
        }

        private void SeriesGridControl_Load(object sender, EventArgs e) {

        }
        /// <summary>
        /// Series numbers compare as integers, and text that fails to convert counts as 0. Other
        /// columns compare as strings, so "10" sorts before "9" there, while here 10 - 9 = 1 puts 9
        /// first.
        /// </summary>
        private void dataGridView1_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
            if (e.Column.Name != SeriesNumber.Name) {
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
            } else {
                int cell1Value = 0;
                int cell2Value = 0;
                try {
                    cell1Value = System.Convert.ToInt32(e.CellValue1.ToString());
                } catch (Exception) {
                    cell1Value = 0;
                } try {
                    cell2Value = System.Convert.ToInt32(e.CellValue2.ToString());
                } catch (Exception) {
                    cell2Value = 0;
                }
                e.SortResult = cell1Value - cell2Value;
            }
            // Makes the grid use SortResult instead of its own comparison.
            e.Handled = true;

        }
        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            if (SelectionChanged != null) {
                // Raised with the grid as sender, not this control.
                SelectionChanged(sender, e);
            }

        }
    }
    public class SeriesSelectionType {
        /// <summary>
        /// The default of -1 is never a valid row, so SelectRows stops at such an entry.
        /// </summary>
        private int _index = -1;
        public int Index {
            get { return _index; }
            set { _index = value; }
        }
        private string _seriesUID = "";
        public string SeriesUID {
            get { return _seriesUID; }
            set { _seriesUID = value; }
        }
        private DataGridViewRow _selectedSeriesRow;
        public DataGridViewRow SelectedSeriesRow {
            get { return _selectedSeriesRow; }
            set { _selectedSeriesRow = value; }
        }
    }
}
