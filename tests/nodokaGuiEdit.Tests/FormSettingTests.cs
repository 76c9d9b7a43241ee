/*
 * Checks FormSetting, opened from FormMain's 設定 button, against the current-user key under
 * Ui.KeyPath. It covers what the dialog shows on opening, what it writes back when closed with OK,
 * and its font, colour, default-colour and folder-list controls. The font, colour and file dialogs
 * are answered as plain forms through their child controls, and the few events only a mouse raises
 * are invoked by reflection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace nodokaGuiEdit.Tests
{
    /// <summary>
    /// FormSetting as FormMain's 設定 button opens it, over the key that stubs/registry.sh makes.
    /// </summary>
    public class FormSettingTests
    {
        /// <summary>
        /// Flags and FlagBoxes are parallel: index i pairs a registry value with the check box that
        /// shows it.
        /// </summary>
        static readonly string[] Flags =
        {
            "b_position", "b_windowsize", "b_column", "b_fontsize", "b_bold", "b_filename_caption", "b_selectencode",
        };
        static readonly string[] FlagBoxes =
        {
            "checkBox_position", "checkBox_windowsize", "checkBox_column", "checkBox_fontsize", "checkBox_bold",
            "checkBox_filename_caption", "checkBox_selectencode",
        };
        /// <summary>
        /// Colours, Defaults and Stored are also parallel. The numbers are ARGB integers as
        /// Color.ToArgb returns them, and each Stored entry differs from its default so a test can
        /// tell which one is shown.
        /// </summary>
        static readonly string[] Colours = { "i_color", "i_backcolor", "i_backcolorAlt", "i_selectcolor", "i_selectbackcolor" };
        static readonly int[] Defaults = { -16777216, -1, -984833, -1, -13395457 };
        static readonly int[] Stored = { -16776961, -256, -65536, -16711936, -8355712 };

        /// <summary>
        /// Holds the string Ui.MakeKey returns; the tests expect it back as currentPath and in the
        /// last folder row.
        /// </summary>
        readonly string folder;

        public FormSettingTests()
        {
            folder = Ui.MakeKey();
        }

        static RegistryKey Key()
        {
            return Registry.CurrentUser.OpenSubKey(Ui.KeyPath, true);
        }

        static void Store()
        {
            RegistryKey key = Key();
            // Worked: i % 2 writes 0, 1, 0, 1, 0, 1, 0, so the boxes at odd indices are the ticked
            // ones.
            for (int i = 0; i < Flags.Length; i++) key.SetValue(Flags[i], i % 2);
            key.SetValue("s_font", "IPAGothic");
            key.SetValue("i_fontsize", 14);
            key.SetValue("s_fontstyle", "Italic");
            // A b_color of 0 leaves the default-colours box unticked, so the Stored colours are
            // the ones shown.
            key.SetValue("b_color", 0);
            for (int i = 0; i < Colours.Length; i++) key.SetValue(Colours[i], Stored[i]);
        }

        /// <summary>
        /// Opens the dialog from FormMain, hands it to answer and closes it with OK.
        /// </summary>
        static void Open(Action<FormSetting> answer)
        {
            using (FormMain main = new FormMain())
            {
                main.Show();
                // The setting dialog is closed with OK in every test, so each one also runs the
                // code that stores values on close.
                Ui.Modal<FormSetting>(() => Ui.Find<Button>(main, "buttonSetting").PerformClick(), setting => {
                    answer(setting);
                    Ui.Find<Button>(setting, "buttonOK").PerformClick();
                });
            }
        }

        /// <summary>
        /// The five colours as the dialog shows them, each checked against its mirror.
        /// </summary>
        static int[] Shown(Form setting)
        {
            Button color = Ui.Find<Button>(setting, "button_color");
            Button back = Ui.Find<Button>(setting, "button_backcolor");
            Button alt = Ui.Find<Button>(setting, "button_backcolorAlt");
            Button select = Ui.Find<Button>(setting, "button_selectcolor");
            Button selectBack = Ui.Find<Button>(setting, "button_selectbackcolor");
            // Each colour appears on a pair of buttons, as text colour on one and background on
            // the other; the two must agree before one of each is returned in Colours order.
            Assert.Equal(back.BackColor, color.BackColor);
            Assert.Equal(color.ForeColor, back.ForeColor);
            Assert.Equal(color.ForeColor, alt.ForeColor);
            Assert.Equal(selectBack.BackColor, select.BackColor);
            Assert.Equal(select.ForeColor, selectBack.ForeColor);
            return new[] { color.ForeColor, back.BackColor, alt.BackColor, select.ForeColor, selectBack.BackColor }
                .Select(c => c.ToArgb()).ToArray();
        }

        /// <summary>
        /// The caption of a dialog that open shows, closed unanswered; null when it shows none.
        /// </summary>
        static string CaptionShownBy(Action open)
        {
            string shown = null;
            Ui.Modal<Form>(open, dialog => {
                shown = dialog.Text;
                dialog.Close();
            });
            return shown;
        }

        static DataGridView Folders(Form setting)
        {
            // The folder grid is on the second tab, which is selected before the grid is returned.
            Ui.Find<TabControl>(setting, "tabControl1").SelectedIndex = 1;
            return Ui.Find<DataGridView>(setting, "envList");
        }

        [Fact]
        public void Opening_shows_the_stored_values()
        {
            Store();
            Open(setting => {
                // A stored flag of 1 shows as a ticked box, and the font size is shown as text.
                for (int i = 0; i < FlagBoxes.Length; i++)
                    Assert.Equal(i % 2 == 1, Ui.Find<CheckBox>(setting, FlagBoxes[i]).Checked);
                Assert.Equal("IPAGothic", Ui.Find<TextBox>(setting, "text_font").Text);
                Assert.Equal("14", Ui.Find<TextBox>(setting, "text_fontsize").Text);
                Assert.False(Ui.Find<CheckBox>(setting, "check_bcolor").Checked);
                Assert.Equal(Stored, Shown(setting));
            });
        }

        [Theory]
        [InlineData(null, "標準", FontStyle.Regular)]
        [InlineData("Bold", "太字", FontStyle.Bold)]
        [InlineData("Italic", "斜体", FontStyle.Italic)]
        [InlineData("Bold, Italic", "太字 斜体", FontStyle.Bold | FontStyle.Italic)]
        public void Opening_names_the_stored_font_style(string stored, string shown, FontStyle style)
        {
            // With no value stored the style reads 標準 and is regular. Each stored name shows in
            // Japanese and is also applied to the font of the font-name box.
            if (stored != null) Key().SetValue("s_fontstyle", stored);
            Open(setting => {
                Assert.Equal(shown, Ui.Find<TextBox>(setting, "text_fontstyle").Text);
                Assert.Equal(style, Ui.Find<TextBox>(setting, "text_font").Font.Style);
            });
        }

        [Fact]
        public void First_run_with_no_key_opens_with_the_defaults()
        {
            // Deleting the whole key makes this a first run: the defaults are shown and the last
            // folder row reads 不明. Closing then writes the default colours into a key that can be
            // opened again.
            Registry.CurrentUser.DeleteSubKeyTree(Ui.KeyPath);
            Open(setting => {
                Assert.Equal("ＭＳ ゴシック", Ui.Find<TextBox>(setting, "text_font").Text);
                Assert.Equal(Defaults, Shown(setting));
                Assert.Equal("不明", Folders(setting)[1, 4].Value);
            });
            Assert.Equal(Defaults, Colours.Select(name => (int)Key().GetValue(name)));
        }

        [Fact]
        public void Closing_stores_every_value_back()
        {
            Open(setting => { });
            RegistryKey key = Key();
            // A fresh key gets the defaults on close, including a b_color of 1 and the style text
            // exactly as written here.
            Assert.Equal(Defaults, Colours.Select(name => (int)key.GetValue(name)));
            Assert.Equal(1, key.GetValue("b_color"));
            Assert.Equal("Reguler", key.GetValue("s_fontstyle"));

            Store();
            Open(setting => Ui.Find<CheckBox>(setting, "checkBox_position").Checked = true);
            key = Key();
            // Worked: Store gives 0, 1, 0, 1, 0, 1, 0, and ticking the position box turns the
            // first flag to 1; every other stored value comes back unchanged, currentPath
            // included.
            Assert.Equal(new[] { 1, 1, 0, 1, 0, 1, 0 }, Flags.Select(name => (int)key.GetValue(name)));
            Assert.Equal("IPAGothic", key.GetValue("s_font"));
            Assert.Equal(14, key.GetValue("i_fontsize"));
            Assert.Equal("Italic", key.GetValue("s_fontstyle"));
            Assert.Equal(0, key.GetValue("b_color"));
            Assert.Equal(Stored, Colours.Select(name => (int)key.GetValue(name)));
            Assert.Equal(folder, key.GetValue("currentPath"));
        }

        [Fact]
        public void Default_colours_box_resets_the_five_colours()
        {
            Store();
            Open(setting => {
                // Setting Checked raises CheckStateChanged on Windows but not on Mono; a click and
                // CheckState raise it on both.
                CheckBox defaults = Ui.Find<CheckBox>(setting, "check_bcolor");
                defaults.CheckState = CheckState.Checked;
                // Ticking resets the five colours to the defaults, and unticking does not bring
                // the stored ones back.
                Assert.Equal(Defaults, Shown(setting));
                defaults.CheckState = CheckState.Unchecked;
                Assert.Equal(Defaults, Shown(setting));
            });
        }

        [Fact]
        public void Font_button_shows_and_stores_the_chosen_font()
        {
            Store();
            Open(setting => {
                // Mono's font dialog is a Form whose lists hold the names, styles and sizes.
                Ui.Modal<Form>(() => Ui.Find<Button>(setting, "button_selectFont").PerformClick(), dialog => {
                    ListBox[] lists = dialog.Controls.OfType<ListBox>().ToArray();
                    // Each list is found by an entry that only it holds. The choice shows with the
                    // Japanese style name and is stored as Bold and the integer 12.
                    lists.Single(list => list.Items.Contains("IPAPGothic")).SelectedItem = "IPAPGothic";
                    lists.Single(list => list.Items.Contains("Bold")).SelectedItem = "Bold";
                    lists.Single(list => list.Items.Contains("12")).SelectedItem = "12";
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                Assert.Equal("IPAPGothic", Ui.Find<TextBox>(setting, "text_font").Text);
                Assert.Equal("太字", Ui.Find<TextBox>(setting, "text_fontstyle").Text);
                Assert.Equal("12", Ui.Find<TextBox>(setting, "text_fontsize").Text);
            });
            RegistryKey key = Key();
            Assert.Equal("IPAPGothic", key.GetValue("s_font"));
            Assert.Equal("Bold", key.GetValue("s_fontstyle"));
            Assert.Equal(12, key.GetValue("i_fontsize"));
        }

        [Fact]
        public void Colour_button_takes_the_chosen_colour_unless_default_colours_are_ticked()
        {
            Store();
            int[] expected = (int[])Stored.Clone();
            Open(setting => {
                // Mono's colour dialog is a Form: a click on one of its colour cells, which only
                // the mouse raises, picks that colour and shows it in the red, green and blue boxes.
                Ui.Modal<Form>(() => Ui.Find<Button>(setting, "button_backcolor").PerformClick(), dialog => {
                    Control cell = dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "BaseColorControl").Controls[20];
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(cell, new object[] { EventArgs.Empty });
                    // The picked colour is rebuilt from the text boxes after the first three, read
                    // as red, green and blue, and replaces the stored background colour at index
                    // 1.
                    int[] rgb = dialog.Controls.OfType<TextBox>().Skip(3).Select(box => int.Parse(box.Text)).ToArray();
                    expected[1] = Color.FromArgb(rgb[0], rgb[1], rgb[2]).ToArgb();
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                // It must differ from Stored[1], which proves that the clicked cell really changed
                // the colour.
                Assert.NotEqual(Stored[1], expected[1]);
                Assert.Equal(expected, Shown(setting));
            });
            Assert.Equal(expected, Colours.Select(name => (int)Key().GetValue(name)));

            Open(setting => {
                Ui.Find<CheckBox>(setting, "check_bcolor").CheckState = CheckState.Checked;
                // With default colours ticked, the colour button opens no dialog at all.
                Assert.Null(CaptionShownBy(() => Ui.Find<Button>(setting, "button_backcolor").PerformClick()));
            });
        }

        [Fact]
        public void Folder_list_shows_the_search_order_and_each_folder()
        {
            string[] names = { "USERPROFILE", "HOMEDRIVE", "HOMEPATH" };
            // Environment variables belong to the whole process, so the three changed here are
            // saved and then restored in finally.
            string[] saved = names.Select(Environment.GetEnvironmentVariable).ToArray();
            Environment.SetEnvironmentVariable("USERPROFILE", null);
            Environment.SetEnvironmentVariable("HOMEDRIVE", "C:");
            Environment.SetEnvironmentVariable("HOMEPATH", @"\Users\me");
            try
            {
                Open(setting => {
                    DataGridView list = Folders(setting);
                    Assert.Equal(new[] { "NODOKA", "HOME", "USERPROFILE", "HOMEDRIVE HOMEPATH", "のどか実行フォルダ" },
                                 list.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value));
                    // Worked: USERPROFILE is removed and shows 未設定, and HOMEDRIVE and HOMEPATH are
                    // joined into C:\Users\me. HOME shows whatever the process holds, and the last
                    // row is the folder from the key.
                    Assert.Equal(new[] { "未設定", Environment.GetEnvironmentVariable("HOME"), "未設定", @"C:\Users\me", folder },
                                 list.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[1].Value));
                });
            }
            finally
            {
                for (int i = 0; i < names.Length; i++) Environment.SetEnvironmentVariable(names[i], saved[i]);
            }
        }

        [Fact]
        public void Open_folder_on_a_placeholder_row_starts_nothing_and_shows_nothing()
        {
            // Without currentPath the last row reads 不明; like row 0, it is a placeholder, and
            // opening either starts nothing and shows no dialog.
            Key().DeleteValue("currentPath");
            Open(setting => {
                DataGridView list = Folders(setting);
                Assert.Equal("不明", list[1, 4].Value);
                foreach (int row in new[] { 0, 4 })
                {
                    list.ClearSelection();
                    list.Rows[row].Selected = true;
                    Assert.Null(CaptionShownBy(() => Ui.Find<Button>(setting, "button_open").PerformClick()));
                }
            });
        }

        [Fact]
        public void Open_folder_on_a_missing_folder_warns()
        {
            Key().SetValue("currentPath", folder + "-missing");
            Open(setting => {
                DataGridView list = Folders(setting);
                list.ClearSelection();
                list.Rows[4].Selected = true;
                // A folder that does not exist brings up a message under the caption のどかGuiEdit,
                // the main window's title.
                Assert.Equal("のどかGuiEdit", CaptionShownBy(() => Ui.Find<Button>(setting, "button_open").PerformClick()));
            });
        }

        [Fact]
        public void NODOKA_button_puts_the_folder_in_row_0_only_on_OK()
        {
            Open(setting => {
                DataGridView list = Folders(setting);
                Button button = Ui.Find<Button>(setting, "button1");
                // button1 opens FormSetNODOKA, and only OK copies its text into row 0; Cancel
                // leaves the value from the first run.
                Ui.Modal<FormSetNODOKA>(() => button.PerformClick(), dialog => {
                    Ui.Find<TextBox>(dialog, "textBox_folder").Text = "/nodoka";
                    Ui.Find<Button>(dialog, "buttonOK").PerformClick();
                });
                Assert.Equal("/nodoka", list[1, 0].Value);

                Ui.Modal<FormSetNODOKA>(() => button.PerformClick(), dialog => {
                    Ui.Find<TextBox>(dialog, "textBox_folder").Text = "/elsewhere";
                    Ui.Find<Button>(dialog, "buttonCancel").PerformClick();
                });
                Assert.Equal("/nodoka", list[1, 0].Value);
            });
        }
    }
}
