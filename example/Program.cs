/*
 * Opens a window holding the series grid for the study whose UID is the only command-line
 * argument, sizes the window to fit the grid, and writes the SeriesInstanceUID of each selected
 * row to standard output whenever the selection changes.
 */
using System;
using System.Windows.Forms;
using ValdaRix.Viewer.UserControls;

namespace ValdaRix.Viewer.Example {
    /// <summary>
    /// A host of SeriesGridControl: shows the series of one study and prints the SeriesInstanceUID
    /// of each row the user selects.
    /// </summary>
    public static class Program {
        [STAThread]
        public static int Main(string[] args) {
            // Any other number of arguments prints the usage and exits with code 2 before a window
            // is created.
            if (args.Length != 1) {
                Console.Error.WriteLine("usage: mono ValdaRix.Viewer.Example.exe StudyInstanceUID");
                return 2;
            }
            Form form = new Form();
            form.Text = "Series of study " + args[0];
            SeriesGridControl seriesGrid = new SeriesGridControl();
            form.Controls.Add(seriesGrid);
            seriesGrid.Populate(args[0]);
            // The grid is expanded to its GridSize after Populate, and the form's client area then
            // takes the resulting Size.
            seriesGrid.Expand(seriesGrid.GridSize);
            form.ClientSize = seriesGrid.Size;
            seriesGrid.SelectionChanged += delegate(object sender, EventArgs e) {
                // Every selected row is printed on each change, so a row that stays selected is
                // printed again.
                foreach (DataGridViewRow row in seriesGrid.SelectedRows) {
                    Console.WriteLine(row.Cells["SeriesInstanceUID"].Value);
                }
            };
            Application.Run(form);
            return 0;
        }
    }
}
