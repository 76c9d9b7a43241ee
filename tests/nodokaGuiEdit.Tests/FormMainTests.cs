/*
 * Drives FormMain through its buttons and grid, answers each modal wizard inside Ui.Modal and then
 * reads the grid rows. Whole lines are made with the include command (4), because it finishes on
 * page 2 with a default file and an empty right side.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace nodokaGuiEdit.Tests
{
    /// <summary>
    /// The main window as Program starts it: its grid gets the lines that the wizard makes.
    /// </summary>
    public class FormMainTests
    {
        public FormMainTests()
        {
            Ui.MakeKey();
        }

        static void IncludeDefaultFile(commandWizard wizard, int file)
        {
            // Next on page 1, a default file on page 2, then page 2's button, which is OK for
            // include; index 0 gives 109.nodoka and index 1 gives 104.nodoka.
            Ui.Find<Button>(wizard, "Tab1NextButton").PerformClick();
            Ui.Find<ListBox>(wizard, "Tab2CenterListBox").SelectedIndex = file;
            Ui.Find<Button>(wizard, "Tab2NextButton").PerformClick();
        }

        /// <summary>
        /// A grid raises CellDoubleClick only from its own protected handler, which a mouse
        /// double-click calls; nothing public stands in for the mouse.
        /// </summary>
        static void DoubleClickRow(DataGridView grid, int row)
        {
            // The column index 1 does not matter, because FormMain's handler looks only at
            // RowIndex.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        static string[] Row(DataGridView grid, int row)
        {
            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            return new[] { (string)cells[0].Value, (string)cells[1].Value, (string)cells[2].Value };
        }

        static FormMain AddIncludeLine()
        {
            FormMain main = new FormMain();
            main.Show();
            Ui.Modal<commandWizard>(() => Ui.Find<Button>(main, "buttonAdd").PerformClick(), wizard => {
                // The add button opens the wizard on page 1, where the include command is chosen.
                Ui.Find<ListBox>(wizard, "Tab1CommandListBox").SelectedIndex = 4;
                IncludeDefaultFile(wizard, 0);
            });
            return main;
        }

        [Fact]
        public void New_line_button_adds_the_wizard_line_to_the_grid()
        {
            using (FormMain main = AddIncludeLine())
            {
                DataGridView grid = Ui.Find<DataGridView>(main, "lineList");
                // The grid allows no user-added rows, so there is no new-row placeholder and the
                // count is exactly the one added line.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new[] { "設定ファイル読み込み", "include \"109.nodoka\"", "" }, Row(grid, 0));
            }
        }

        [Fact]
        public void Double_click_edits_the_row_and_cancel_keeps_it()
        {
            using (FormMain main = AddIncludeLine())
            {
                DataGridView grid = Ui.Find<DataGridView>(main, "lineList");
                Ui.Modal<commandWizard>(() => DoubleClickRow(grid, 0), wizard => {
                    // The row's "include" left side reopens the wizard on command 4 with the old
                    // line shown, and cancel leaves the row unchanged.
                    Assert.Equal(4, Ui.Find<ListBox>(wizard, "Tab1CommandListBox").SelectedIndex);
                    Assert.Equal("include \"109.nodoka\"", Ui.Find<TextBox>(wizard, "Tab2OldTextBox").Text);
                    Ui.Find<Button>(wizard, "Tab1CancelButton").PerformClick();
                });
                Assert.Equal(new[] { "設定ファイル読み込み", "include \"109.nodoka\"", "" }, Row(grid, 0));

                Ui.Modal<commandWizard>(() => DoubleClickRow(grid, 0), wizard => {
                    Ui.Find<TextBox>(wizard, "Tab1CaptionTextBox").Text = "US layout";
                    IncludeDefaultFile(wizard, 1);
                });
                // The second edit, closed with OK, replaces the row in place, caption included,
                // rather than adding another.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new[] { "US layout", "include \"104.nodoka\"", "" }, Row(grid, 0));
            }
        }

        [Fact]
        public void Edited_row_opens_the_command_its_left_side_begins_with()
        {
            using (FormMain main = new FormMain())
            {
                main.Show();
                DataGridView grid = Ui.Find<DataGridView>(main, "lineList");
                // Worked: "def option X" and "def key Y" reach 5 and 6 through their two-word
                // start. "keyboard" is not taken as key because only whole words match, and the
                // empty left side falls back to 7.
                string[] lefts = { "keymap Global", "key S-A", "def option X", "def key Y", "keyboard", "" };
                int[] commands = { 0, 1, 5, 6, 7, 7 };
                for (int i = 0; i < lefts.Length; i++)
                {
                    grid.Rows.Add("c", lefts[i], "");
                    int shown = -1;
                    Ui.Modal<commandWizard>(() => DoubleClickRow(grid, i), wizard => {
                        shown = Ui.Find<ListBox>(wizard, "Tab1CommandListBox").SelectedIndex;
                        Ui.Find<Button>(wizard, "Tab1CancelButton").PerformClick();
                    });
                    Assert.Equal(commands[i], shown);
                }
            }
        }
    }
}
