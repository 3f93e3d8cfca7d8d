/*
 * Runs one parameterized query against the series table for a study and turns each result row into
 * a SeriesType. NULL columns become empty strings or zero, and DICOM-style dates and times are
 * reshaped for display. Each call opens and closes its own connection, so calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using ValdaRix.Viewer.UserControls.Properties;

namespace ValdaRix.Viewer.Database {
    /// <summary>
    /// Reads the PACS database through the ODBC data source in Settings.ConnectionString.
    /// </summary>
    public class ViewerDB {
        /// <summary>
        /// There is no ORDER BY, so rows arrive in whatever order the database returns them.
        /// </summary>
        private const string SeriesQuery = "SELECT SeriesNumber, SeriesDescription, SeriesDate, SeriesTime, Modality, "
            + "NumberOfSeriesRelatedInstances, SeriesInstanceUID FROM series WHERE StudyInstanceUID = ?";

        /// <summary>
        /// Adds one SeriesType per series of the study to the list; the list is not emptied first.
        /// </summary>
        public void GetSeries(string studyInstanceUID, List<SeriesType> series) {
            using (OdbcConnection connection = new OdbcConnection(Settings.Default.ConnectionString)) {
                connection.Open();
                using (OdbcCommand command = new OdbcCommand(SeriesQuery, connection)) {
                    // ODBC binds ? placeholders by position, so this parameter's name is not what
                    // matches it to the query.
                    command.Parameters.AddWithValue("StudyInstanceUID", studyInstanceUID);
                    using (OdbcDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            SeriesType s = new SeriesType();
                            s.SeriesNumber = Text(reader, 0);
                            s.SeriesDescription = Text(reader, 1);
                            // Only an exact eight-digit value is rewritten: 20240131 becomes
                            // 2024/01/31, while 2024 fails the anchored pattern and is kept as
                            // read.
                            s.SeriesDisplayDate = Regex.Replace(Text(reader, 2), @"^(\d{4})(\d{2})(\d{2})$", "$1/$2/$3");
                            // The optional fraction is matched but left out of the replacement, so
                            // 101530.123456 becomes 10:15:30; 1015 does not match and is kept as
                            // read.
                            s.SeriesDisplayTime = Regex.Replace(Text(reader, 3), @"^(\d{2})(\d{2})(\d{2})(\.\d{1,6})?$", "$1:$2:$3");
                            s.SeriesModality = Text(reader, 4);
                            // Convert.ToInt32 accepts whichever numeric type the driver returns
                            // for the count column.
                            s.SeriesInstances = reader.IsDBNull(5) ? 0 : Convert.ToInt32(reader.GetValue(5));
                            s.SeriesInstanceUID = Text(reader, 6);
                            series.Add(s);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads any column as text and maps NULL to an empty string, so no string property gets
        /// null from the database.
        /// </summary>
        private static string Text(OdbcDataReader reader, int column) {
            return reader.IsDBNull(column) ? "" : reader.GetValue(column).ToString();
        }
    }
}
