/*
 * Drives commandWizard without a user. Each test sets FormMain.Global_Val as the main window would
 * and opens the wizard non-modally. It then sets selections, ticks and text by control name and
 * checks the boxes, or the static commandWizard.Global_Val result read after OK. The cases cover
 * how each command builds its left and right side, how the key lists follow the 109 or 104 layout,
 * and how that layout choice is read from and written to the registry.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace nodokaGuiEdit.Tests
{
    /// <summary>
    /// commandWizard driven page by page, as FormMain's new-line button opens it.
    /// </summary>
    public class CommandWizardTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Ui.MakeKey runs once before each one.
        /// </summary>
        public CommandWizardTests()
        {
            Ui.MakeKey();
        }

        /// <summary>
        /// Opens a new-line wizard, picks the command on page 1 and moves to page 2.
        /// </summary>
        static commandWizard Start(int command, bool addMode = false)
        {
            // These are set before the constructor because the wizard reads them while it opens;
            // addMode decides whether the page 3 追加モード box starts ticked.
            FormMain.Global_Val.wizardModeNew = true;
            FormMain.Global_Val.caption = string.Empty;
            FormMain.Global_Val.LeftString = string.Empty;
            FormMain.Global_Val.RightString = string.Empty;
            FormMain.Global_Val.addMode = addMode;
            // Show rather than ShowDialog keeps the test running on this thread; the command is
            // then chosen on the list itself, not through the constructor argument.
            commandWizard wizard = new commandWizard(0);
            wizard.Show();
            Ui.Find<ListBox>(wizard, "Tab1CommandListBox").SelectedIndex = command;
            Click(wizard, "Tab1NextButton");
            return wizard;
        }

        static void Click(Form wizard, string name)
        {
            Ui.Find<Button>(wizard, name).PerformClick();
        }

        static string Text(Form wizard, string name)
        {
            return Ui.Find<TextBox>(wizard, name).Text;
        }

        static void Pick(Form wizard, string name, int index)
        {
            Ui.Find<ListBox>(wizard, name).SelectedIndex = index;
        }

        /// <summary>
        /// A click on Windows toggles the check first and then raises the selection events. Mono
        /// does neither for a set SelectedIndex, so the check is set first and the row selected
        /// after it, anew when it is already selected.
        /// </summary>
        static void Tick(Form wizard, string name, int index, bool value = true)
        {
            CheckedListBox list = Ui.Find<CheckedListBox>(wizard, name);
            list.SetItemChecked(index, value);
            // Setting the index that is already selected raises no change event, so the selection
            // is cleared first.
            if (list.SelectedIndex == index) list.SelectedIndex = -1;
            list.SelectedIndex = index;
        }

        [Fact]
        public void Keymap_Global_on_page_2_and_as_parent_on_page_3()
        {
            // Item 0 of both tick lists is Global: on page 2 it names the keymap, and on page 3 it
            // becomes the parent after a colon. The caption is the command's default because none
            // was typed.
            commandWizard wizard = Start(0);
            Tick(wizard, "Tab2LeftCheckedListBox", 0);
            Assert.Equal("keymap Global", Text(wizard, "Tab2NewTextBox"));
            Click(wizard, "Tab2NextButton");
            Tick(wizard, "Tab3LeftCheckedListBox", 0);
            Click(wizard, "Tab3OkButton");

            Assert.True(commandWizard.Global_Val.status);
            Assert.Equal("キーマップの設定", commandWizard.Global_Val.caption);
            Assert.Equal("keymap Global", commandWizard.Global_Val.leftString);
            Assert.Equal(": Global", commandWizard.Global_Val.rightString);
        }

        [Fact]
        public void Key_left_side_takes_modifiers_in_list_order_and_the_asterisk_box()
        {
            commandWizard wizard = Start(1);
            // Prefixes follow list order, not tick order, which gives "S-C-". The asterisk box
            // starts ticked and puts "*" before the key, and unticking it or Ctrl removes just
            // that part.
            Tick(wizard, "Tab2LeftCheckedListBox", 1);     // Ctrl first,
            Tick(wizard, "Tab2LeftCheckedListBox", 0);     // then Shift
            Pick(wizard, "Tab2RightListBox", 0);
            Assert.Equal("key S-C-*A", Text(wizard, "Tab2NewTextBox"));

            Ui.Find<CheckBox>(wizard, "Tab2AsterCheckBox").Checked = false;
            Assert.Equal("key S-C-A", Text(wizard, "Tab2NewTextBox"));
            Tick(wizard, "Tab2LeftCheckedListBox", 1, false);
            Assert.Equal("key S-A", Text(wizard, "Tab2NewTextBox"));
            wizard.Close();
        }

        [Fact]
        public void Key_right_side_replaces_or_in_add_mode_appends()
        {
            commandWizard wizard = Start(1);
            Pick(wizard, "Tab2RightListBox", 0);
            Click(wizard, "Tab2NextButton");
            Tick(wizard, "Tab3LeftCheckedListBox", 1);
            Pick(wizard, "Tab3RightListBox", 0);
            // Without add mode each pick replaces the key, so A then B leaves only "= C-B"; the
            // ticked Ctrl stays applied to the new key.
            Assert.Equal("= C-A", Text(wizard, "Tab3NewTextBox"));
            Pick(wizard, "Tab3RightListBox", 1);
            Assert.Equal("= C-B", Text(wizard, "Tab3NewTextBox"));
            Click(wizard, "Tab3OkButton");
            // Page 2 had only a key picked, so the left side is the asterisk form with no
            // modifier.
            Assert.Equal("key *A", commandWizard.Global_Val.leftString);
            Assert.Equal("= C-B", commandWizard.Global_Val.rightString);

            // FormMain's addMode ticks 追加モード; a modifier then waits for the next key.
            wizard = Start(1, true);
            Click(wizard, "Tab2NextButton");
            Assert.True(Ui.Find<CheckBox>(wizard, "Tab3AddModeCheckBox").Checked);
            Pick(wizard, "Tab3RightListBox", 0);
            Tick(wizard, "Tab3LeftCheckedListBox", 1);
            // In add mode each key is appended after a space, so the box starts with a leading
            // space; the Ctrl ticked after A only shows up on B.
            Assert.Equal(" A", Text(wizard, "Tab3NewTextBox"));
            Pick(wizard, "Tab3RightListBox", 1);
            Click(wizard, "Tab3OkButton");
            Assert.Equal(" A C-B", commandWizard.Global_Val.rightString);
        }

        [Fact]
        public void Key_lists_follow_the_layout_table()
        {
            commandWizard wizard = Start(1);
            ListBox keys = Ui.Find<ListBox>(wizard, "Tab2RightListBox");
            // The right list opens on the letters, 26 of them, so index 25 is Z.
            Assert.Equal(26, keys.Items.Count);
            Pick(wizard, "Tab2RightListBox", 25);
            Assert.Equal("key *Z", Text(wizard, "Tab2NewTextBox"));

            Pick(wizard, "Tab2CenterListBox", 5);              // IME関連 in 106/109
            Pick(wizard, "Tab2RightListBox", 0);
            Assert.Equal("key *半角/全角", Text(wizard, "Tab2NewTextBox"));

            Ui.Find<RadioButton>(wizard, "Tab2RadioButton104").Checked = true;
            // The 104 layout has 8 key groups against 9 for 109, while the letter lists on both
            // pages keep 26 entries.
            Assert.Equal(8, Ui.Find<ListBox>(wizard, "Tab2CenterListBox").Items.Count);
            Assert.Equal(26, keys.Items.Count);
            Assert.Equal(26, Ui.Find<ListBox>(wizard, "Tab3RightListBox").Items.Count);
            Pick(wizard, "Tab2CenterListBox", 5);              // Fn in 101/104
            Pick(wizard, "Tab2RightListBox", 0);
            Assert.Equal("key *F1", Text(wizard, "Tab2NewTextBox"));

            Click(wizard, "Tab2NextButton");
            Pick(wizard, "Tab3CenterListBox", 5);
            // On page 3, group 5 is the same function-key group, where index 0 is F1, so index 11
            // gives F12.
            Pick(wizard, "Tab3RightListBox", 11);
            Assert.Equal("= F12", Text(wizard, "Tab3NewTextBox"));
            wizard.Close();
        }

        [Fact]
        public void Key_lists_are_built_anew_after_another_command()
        {
            commandWizard wizard = Start(1);
            // Shift is ticked once before the loop so there is state to lose. Each pass leaves the
            // key command through mod (2) or include (4), touches their group list and comes back.
            Tick(wizard, "Tab2LeftCheckedListBox", 0);
            foreach (int command in new[] { 2, 4 })
            {
                Click(wizard, "Tab2PrevButton");
                Pick(wizard, "Tab1CommandListBox", command);
                Click(wizard, "Tab1NextButton");
                Pick(wizard, "Tab2CenterListBox", 0);
                Click(wizard, "Tab2PrevButton");
                Pick(wizard, "Tab1CommandListBox", 1);
                Click(wizard, "Tab1NextButton");

                CheckedListBox mods = Ui.Find<CheckedListBox>(wizard, "Tab2LeftCheckedListBox");
                // Coming back must rebuild everything: the enabled modifier list with 26 entries,
                // the 9 groups of 109, and letters where index 25 gives a plain "key *Z" without
                // the earlier Shift.
                Assert.True(mods.Enabled);
                Assert.Equal(26, mods.Items.Count);
                Assert.Equal(9, Ui.Find<ListBox>(wizard, "Tab2CenterListBox").Items.Count);
                Pick(wizard, "Tab2RightListBox", 25);
                Assert.Equal("key *Z", Text(wizard, "Tab2NewTextBox"));
            }
            wizard.Close();
        }

        [Fact]
        public void Mod_takes_modifier_and_operator_then_one_prefix_kind_and_a_key()
        {
            commandWizard wizard = Start(2);
            Pick(wizard, "Tab2CenterListBox", 0);
            Pick(wizard, "Tab2RightListBox", 0);
            // For mod, the centre list holds modifier names and the right list holds operators, so
            // the first of each gives "mod shift +".
            Assert.Equal("mod shift +", Text(wizard, "Tab2NewTextBox"));
            // The layout buttons change only the keys on page 3.
            Ui.Find<RadioButton>(wizard, "Tab2RadioButton104").Checked = true;
            // Worked: the 14 modifiers and 3 operators stay as they are, while the page 3 groups
            // become the 8 of 104.
            Assert.Equal(14, Ui.Find<ListBox>(wizard, "Tab2CenterListBox").Items.Count);
            Assert.Equal(3, Ui.Find<ListBox>(wizard, "Tab2RightListBox").Items.Count);
            Assert.Equal(8, Ui.Find<ListBox>(wizard, "Tab3CenterListBox").Items.Count);
            Assert.Equal("mod shift +", Text(wizard, "Tab2NewTextBox"));
            Click(wizard, "Tab2NextButton");

            Tick(wizard, "Tab3LeftCheckedListBox", 0);
            Tick(wizard, "Tab3LeftCheckedListBox", 1);
            CheckedListBox kinds = Ui.Find<CheckedListBox>(wizard, "Tab3LeftCheckedListBox");
            // The kinds on page 3 exclude each other: ticking 1 after 0 leaves only index 1
            // checked.
            Assert.Equal(new[] { 1 }, kinds.CheckedIndices.Cast<int>());
            Pick(wizard, "Tab3CenterListBox", 4);              // モディファイヤ
            Pick(wizard, "Tab3RightListBox", 0);
            Click(wizard, "Tab3OkButton");

            Assert.True(commandWizard.Global_Val.status);
            Assert.Equal("mod shift +", commandWizard.Global_Val.leftString);
            // Kind 1 puts "!!" before the key, so LShift from the modifier group yields "=
            // !!LShift".
            Assert.Equal("= !!LShift", commandWizard.Global_Val.rightString);
        }

        [Fact]
        public void Include_default_file_or_chosen_file_name_and_OK_on_page_2()
        {
            commandWizard wizard = Start(4);
            // Include finishes the wizard from page 2, so the button there reads OK.
            Assert.Equal("OK", Ui.Find<Button>(wizard, "Tab2NextButton").Text);
            Pick(wizard, "Tab2CenterListBox", 0);
            Assert.Equal("include \"109.nodoka\"", Text(wizard, "Tab2NewTextBox"));

            string file = Path.Combine(Ui.MakeKey(), "my.nodoka");
            File.WriteAllText(file, "");
            // The open-file dialog is answered by typing the full path into its editable combo box
            // and clicking Open.
            Ui.Modal<Form>(() => Click(wizard, "SelectFileButton"), dialog => {
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });
            // The line names the chosen file by its file name only, without the folder.
            Assert.Equal("include \"my.nodoka\"", Text(wizard, "Tab2NewTextBox"));
            Click(wizard, "Tab2NextButton");

            Assert.True(commandWizard.Global_Val.status);
            // OK on page 2 hides the wizard and sets status, as OK on page 3 does for the other
            // commands.
            Assert.False(wizard.Visible);
            Assert.Equal("設定ファイル読み込み", commandWizard.Global_Val.caption);
            Assert.Equal("include \"my.nodoka\"", commandWizard.Global_Val.leftString);
        }

        [Fact]
        public void Typed_commands_hand_back_both_boxes_trimmed()
        {
            foreach (int command in new[] { 3, 5, 6, 7 })
            {
                commandWizard wizard = Start(command);
                // Commands 3, 5, 6 and 7 take typed text; both boxes get trailing spaces or CRLF,
                // which the result drops.
                Ui.Find<TextBox>(wizard, "Tab2NewTextBox").Text = commandWizard.mode_list[command] + " X \r\n";
                Click(wizard, "Tab2NextButton");
                Ui.Find<TextBox>(wizard, "Tab3NewTextBox").Text = "= Y  ";
                Click(wizard, "Tab3OkButton");

                Assert.True(commandWizard.Global_Val.status);
                Assert.Equal(commandWizard.mode_list[command] + " X", commandWizard.Global_Val.leftString);
                Assert.Equal("= Y", commandWizard.Global_Val.rightString);
            }
        }

        [Fact]
        public void Editing_keeps_the_caption_and_shows_the_old_line_once()
        {
            // An edit: wizardModeNew is false, an existing line is given, and the command number
            // is 1, which FormMain derives from "key S-A".
            FormMain.Global_Val.wizardModeNew = false;
            FormMain.Global_Val.caption = "my caption";
            FormMain.Global_Val.LeftString = "key S-A";
            FormMain.Global_Val.RightString = "= C-A";
            commandWizard wizard = new commandWizard(1);
            wizard.Show();

            Assert.Equal(1, Ui.Find<ListBox>(wizard, "Tab1CommandListBox").SelectedIndex);
            Assert.Equal("my caption", Text(wizard, "Tab1CaptionTextBox"));
            Assert.Equal("key S-A", Text(wizard, "Tab2OldTextBox"));
            Assert.Equal("= C-A", Text(wizard, "Tab3OldTextBox"));
            // The new box starts from the old left side.
            Assert.Equal("key S-A", Text(wizard, "Tab2NewTextBox"));

            // Only the selection made while opening keeps the caption.
            Pick(wizard, "Tab1CommandListBox", 2);
            Assert.Equal("モディファイヤの設定", Text(wizard, "Tab1CaptionTextBox"));
            wizard.Close();
        }

        [Fact]
        public void Cancel_leaves_status_false()
        {
            commandWizard wizard = Start(4);
            Pick(wizard, "Tab2CenterListBox", 0);
            // Closing without OK leaves status false, whatever was picked.
            wizard.Close();
            Assert.False(commandWizard.Global_Val.status);

            DialogResult result = DialogResult.None;
            // Through ShowDialog, the page 1 cancel button gives DialogResult.Cancel and also
            // leaves status false.
            Ui.Modal<commandWizard>(() => result = new commandWizard(0).ShowDialog(), dialog => {
                Click(dialog, "Tab1CancelButton");
            });
            Assert.Equal(DialogResult.Cancel, result);
            Assert.False(commandWizard.Global_Val.status);
        }

        static bool Shows104(string machineLayout, string user)
        {
            // machineLayout goes to Ui.MakeKey, and the user choice is written as the string value
            // bUser104 only when one is given.
            Ui.MakeKey(machineLayout);
            if (user != null) Registry.CurrentUser.OpenSubKey(Ui.KeyPath, true).SetValue("bUser104", user);
            commandWizard wizard = Start(1);
            bool is104 = Ui.Find<RadioButton>(wizard, "Tab2RadioButton104").Checked;
            // Exactly one of the two layout buttons is checked in every case.
            Assert.NotEqual(is104, Ui.Find<RadioButton>(wizard, "Tab2RadioButton109").Checked);
            wizard.Close();
            return is104;
        }

        [Fact]
        public void Layout_follows_the_user_choice_first_then_the_machine_layout()
        {
            // Worked: with no user value the machine layout decides, so "104" gives 104 and null
            // or "109" gives 109. A user value wins over it: "true" beats "109", "false" beats
            // "104", and an empty machine layout with "true" gives 104.
            Assert.False(Shows104(null, null));
            Assert.False(Shows104("109", null));
            Assert.True(Shows104("104", null));
            Assert.True(Shows104(null, "true"));
            Assert.True(Shows104("", "true"));
            Assert.True(Shows104("109", "true"));
            Assert.False(Shows104("104", "false"));
        }

        [Fact]
        public void Layout_radio_button_stores_the_user_choice()
        {
            commandWizard wizard = Start(1);
            RegistryKey user = Registry.CurrentUser.OpenSubKey(Ui.KeyPath);
            Ui.Find<RadioButton>(wizard, "Tab2RadioButton104").Checked = true;
            // The choice is written as "true" or "false" at the moment the button is checked, not
            // on close, and the key opened earlier reads the new value.
            Assert.Equal("true", user.GetValue("bUser104"));
            Ui.Find<RadioButton>(wizard, "Tab2RadioButton109").Checked = true;
            Assert.Equal("false", user.GetValue("bUser104"));
            wizard.Close();
        }
    }
}
