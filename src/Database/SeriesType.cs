/*
 * Holds one series row as plain properties that ViewerDB.GetSeries fills from the series table.
 * Every string property starts as an empty string and the instance count as zero, so a property
 * that is never set reads as empty or 0 instead of null.
 */
namespace ValdaRix.Viewer.Database {
    /// <summary>
    /// One series of a study as the grid shows it: dates and times already in display form.
    /// </summary>
    public class SeriesType {
        private string _seriesNumber = "";
        public string SeriesNumber {
            get { return _seriesNumber; }
            set { _seriesNumber = value; }
        }
        private string _seriesDescription = "";
        public string SeriesDescription {
            get { return _seriesDescription; }
            set { _seriesDescription = value; }
        }
        /// <summary>
        /// Holds the date as reshaped for display, not the stored value, so it cannot be parsed
        /// back reliably when the stored form was unusual.
        /// </summary>
        private string _seriesDisplayDate = "";
        public string SeriesDisplayDate {
            get { return _seriesDisplayDate; }
            set { _seriesDisplayDate = value; }
        }
        /// <summary>
        /// Holds the time reshaped for display, with any fractional seconds removed.
        /// </summary>
        private string _seriesDisplayTime = "";
        public string SeriesDisplayTime {
            get { return _seriesDisplayTime; }
            set { _seriesDisplayTime = value; }
        }
        private string _seriesModality = "";
        public string SeriesModality {
            get { return _seriesModality; }
            set { _seriesModality = value; }
        }
        /// <summary>
        /// Zero both by default and when the database column is NULL.
        /// </summary>
        private int _seriesInstances = 0;
        public int SeriesInstances {
            get { return _seriesInstances; }
            set { _seriesInstances = value; }
        }
        /// <summary>
        /// Used as the row's identity by callers, such as the example host that prints it for each
        /// selected row.
        /// </summary>
        private string _seriesInstanceUID = "";
        public string SeriesInstanceUID {
            get { return _seriesInstanceUID; }
            set { _seriesInstanceUID = value; }
        }
    }
}
