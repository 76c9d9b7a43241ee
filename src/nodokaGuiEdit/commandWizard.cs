/*
 * Runs a three-page wizard dialog that builds one line of a key-mapping settings file. The first
 * page picks a command such as keymap, key, mod or include, the second page builds the line's left
 * part and the third page builds its right part from list picks. Static fields in Global_Val carry
 * the picks between event handlers: each list, check or file choice rewrites one piece, and
 * SetLeftEditBox or SetRightEditBox puts the pieces together again in the editable text boxes.
 * Changing tabs reconfigures both pages for the current command. The 101/104 versus 106/109 layout
 * choice is seeded from the registry and written back for the current user. Finishing copies the
 * trimmed texts into Global_Val and sets its status flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.IO;

namespace nodokaGuiEdit
{
	/// <summary>
	/// The constructor takes a command index and seeds the texts from FormMain.Global_Val. The
	/// result is left in the static Global_Val fields below rather than returned.
	/// </summary>
	public class commandWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static state shared by every handler of the form. Because it is static it outlives any
		/// one form instance, so the constructor and Load reset the pieces each time a wizard
		/// opens.
		/// </summary>
		public class Global_Val
		{
			public static string caption;		// キーマップの説明
			public static string leftString;		// 左側の文字列
			public static string rightString;		// 右側の文字列
			/// <summary>
			/// Index into mode_list and mode_name, valid from 0 to 7. It selects the branch in
			/// every switch of the form: 0 keymap, 1 key, 2 mod, 4 include.
			/// </summary>
			public static int commandNumber;		// タブで選択されたコマンドの番号
			/// <summary>
			/// Set to true by Load and by every command change. The key command's tab setup
			/// rebuilds its lists only while this is true, then clears it so later page changes
			/// keep the user's picks.
			/// </summary>
			public static bool firstView;			// 初期起動時だけtrueとする
			/// <summary>
			/// True when editing an existing line. The first command-list selection, made by Load,
			/// then keeps the caption taken from FormMain instead of replacing it with the default
			/// from mode_name.
			/// </summary>
			public static bool reWizardFirst;		// 再起動時に最初の処理を省略する
			/// <summary>
			/// Either "*" or empty. It is inserted between the modifier prefix and the key name in
			/// a key line.
			/// </summary>
			public static string aster;			// アスタリスク文字を入れるどうか
			/// <summary>
			/// Depending on the command this holds the concatenated modifier prefixes, a modifier
			/// name, "Global" or an include file name. left_key holds a key name or a mod sign.
			/// </summary>
			public static string left_mod;		// 左にセットするモディファイヤ
			public static string left_key;		// 左にセットするキー
			public static string right_mod;		// 右にセットするモディファイヤ
			public static string right_key;		// 右にセットするキー

			/// <summary>
			/// Cleared in the constructor and set to true only in closeMyDialog, so it tells a
			/// finished wizard apart from a cancelled one.
			/// </summary>
			public static bool	status = false;
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.ListBox Tab1CommandListBox;
		private System.Windows.Forms.Button Tab1NextButton;
		private System.Windows.Forms.ListBox Tab2CenterListBox;
		private System.Windows.Forms.CheckedListBox Tab2LeftCheckedListBox;
		private System.Windows.Forms.Button Tab2PrevButton;
		private System.Windows.Forms.Button Tab2NextButton;
		private System.Windows.Forms.Button Tab3PrevButton;
		private System.Windows.Forms.Button Tab3OkButton;
		private System.Windows.Forms.Label Tab1CommandLabel;
		private System.Windows.Forms.TextBox Tab2NewTextBox;
		private System.Windows.Forms.CheckBox Tab2AsterCheckBox;
		private System.Windows.Forms.Label Tab2RightLabel;
		private System.Windows.Forms.Label Tab2CenterLabel;
		private System.Windows.Forms.Label Tab2LeftLabel;
		private System.Windows.Forms.ListBox Tab2RightListBox;
		private System.Windows.Forms.TextBox Tab3NewTextBox;
		private System.Windows.Forms.Label Tab3RightLabel;
		private System.Windows.Forms.Label Tab3CenterLabel;
		private System.Windows.Forms.Label Tab3LeftLabel;
		private System.Windows.Forms.ListBox Tab3RightListBox;
		private System.Windows.Forms.ListBox Tab3CenterListBox;
		private System.Windows.Forms.Button Tab1CancelButton;
		private System.Windows.Forms.Button Tab2CancelButton;
		private System.Windows.Forms.Button Tab3CancelButton;
		private System.Windows.Forms.CheckedListBox Tab3LeftCheckedListBox;
		private System.Windows.Forms.RadioButton Tab2RadioButton109;
		private System.Windows.Forms.RadioButton Tab2RadioButton104;
		private System.Windows.Forms.TextBox Tab2OldTextBox;
		private System.Windows.Forms.TextBox Tab3OldTextBox;
		private System.Windows.Forms.CheckBox Tab3AddModeCheckBox;
		private System.Windows.Forms.TextBox Tab1CaptionTextBox;
		private System.Windows.Forms.Label Tab1CaptionLabel;
		private System.Windows.Forms.ToolStripStatusLabel FormInsertStatusLabel;
		private System.Windows.Forms.Button SelectFileButton;
		private System.Windows.Forms.ToolStripStatusLabel FormInsertStatusLabel2;

		public FormMain		formMain;

		/// <summary>
		/// Items of the first page's list. The index is the command number and must keep the same
		/// order as mode_name and as the case labels of every switch.
		/// </summary>
		public static string[] mode_list =
		{
			"keymap",
			"key",
			"mod",
			"window",
			"include",
			"def option",
			"def key",
			"ohter",
		};

		/// <summary>
		/// Default caption for each command, looked up by the same index as mode_list.
		/// </summary>
		private static string[] mode_name =
		{
			"キーマップの設定",
			"キーバインドの設定",
			"モディファイヤの設定",
			"(未実装)ウィンドウの設定",
			"設定ファイル読み込み",
			"(未実装)オプション設定",
			"(未実装)キーの設定",
			"その他一般",
		};

        /// <summary>
        /// Parallel to mods_text: a checked item i appends mods_text[i], so both arrays must keep
        /// the same order and length. For example, checking Shift (0) and Alt (2) gives "S-A-".
        /// </summary>
        private static string[] mods_list =
        {
           "Shift",
            "Ctrl",
            "Alt",
            "Win",
            "IME ON",
            "IME変換中",
			"Mod0",
            "Mod1",
            "Mod2",
            "Mod3",
			"Mod4",
			"Mod5",
			"Mod6",
			"Mod7",
			"Mod8",
			"Mod9",
			"Lock0",
			"Lock1",
			"Lock2",
			"Lock3",
			"Lock4",
			"Lock5",
			"Lock6",
			"Lock7",
			"Lock8",
			"Lock9",
        };

		private static string[] mods_text =
        {
           "S-",
            "C-",
            "A-",
            "W-",
            "IL-",
            "IC-",
			"M0-",
            "M1-",
            "M2-",
            "M3-",
			"M4-",
			"M5-",
			"M6-",
			"M7-",
			"M8-",
			"M9-",
			"L0-",
			"L1-",
			"L2-",
			"L3-",
			"L4-",
			"L5-",
			"L6-",
			"L7-",
			"L8-",
			"L9-",
        };


		/// <summary>
		/// Category names for the 106/109 layout. The selected index picks the row of key_109, so
		/// both arrays have nine entries in the same order.
		/// </summary>
		private static string[] key_cat109 =
		{
			"英字",
			"数字",
			"記号",
			"特殊キー",
			"モディファイヤ",
			"IME関連",
			"Fn",
			"カーソル",
			"テンキ―"
		};
		/// <summary>
		/// Eight categories with no IME row, matching key_104. The same index therefore means
		/// different rows in the two layouts; index 5 is IME in 109 and Fn in 104.
		/// </summary>
		private static string[] key_cat104 =
		{
			"英字",
			"数字",
			"記号",
			"特殊キー",
			"モディファイヤ",
			"Fn",
			"カーソル",
			"テンキ―"
		};

		/// <summary>
		/// Each entry is the key name, a space, then a display symbol or padding. Only the text
		/// before the first space is written, so "Yen \\" gives "Yen" and "A  " gives "A".
		/// </summary>
		private static string[][] key_109 =
		{
			new string[]{
				"A  ","B  ","C  ","D  ","E  ","F  ","G  ","H  ","I  ",
				"J  ","K  ","L  ","M  ","N  ","O  ","P  ","Q  ","R  ",
				"S  ","T  ","U  ","V  ","W  ","X  ","Y  ","Z  "
			},
			new string[]{
				"_0  ","_1  ","_2  ","_3  ","_4  ","_5  ","_6  ","_7  ","_8  ","_9  "
			},
			new string[]{
				"Minus -",
				"Caret ^",
				"Yen \\",
				"Atmark @",
				"OpenBracket [",
				"CloseBracket ]",
				"Semicolon ;",
				"Colon :",
				"Space  ",
				"Comma ,",
				"Period .",
				"Slash /",
				"BackSlash ＼"
			},
			new string[]{
				"Esc  ","Tab  ","Enter  ","Insert  ","Del  ","BackSpace  ",
				"Home  ","End  ","PageUp  ","PageDown  ","Apps  ","PrintScreen  ","Scroll  ","Pause  ","SysRq  ",
				"NumLock  ",
				"Break  "
			},
			new string[]{
				"LShift  ","RShift  ","LCtrl  ","RCtrl  ","LAlt  ","RAlt  ","LWin  ","RWin  "
			},
			new string[]{
				"半角/全角  ","英数  ","無変換  ","変換  ","ひらがな  "
			},
			new string[]{
				"F1  ","F2  ","F3  ","F4  ","F5  ","F6  ",
				"F7  ","F8  ","F9  ","F10  ","F11  ","F12  "
			},
			new string[]{
				"Up ↑","Left ←","Right →","Down ↓"
			},
			new string[]{
				"Num0  ","Num1  ","Num2  ","Num3  ","Num4  ","Num5  ","Num6  ","Num7  ","Num8  ","Num9  ",
				"NumMinus -",
				"NumPlus +",
				"NumAsterisk *",
				"NumPeriod .",
				"NumSlash /",
				"NumEnter  ",
			}
		};
		/// <summary>
		/// Rows line up with key_cat104. The special-key row adds Caps, and the symbol row differs
		/// from key_109.
		/// </summary>
		private static string[][] key_104 =
		{
			new string[]{
				"A  ","B  ","C  ","D  ","E  ","F  ","G  ","H  ","I  ",
				"J  ","K  ","L  ","M  ","N  ","O  ","P  ","Q  ","R  ",
				"S  ","T  ","U  ","V  ","W  ","X  ","Y  ","Z  "
			},
			new string[]{
				"_0  ","_1  ","_2  ","_3  ","_4  ","_5  ","_6  ","_7  ","_8  ","_9  "
			},
			new string[]{
				"Minus -",
				"Equal =",
				"OpenBracket [",
				"CloseBracket ]",
				"Colon :",
				"Quote '",
				"Backquote `",
				"Space  ",
				"Comma ,",
				"Period .",
				"Slash /",
				"BackSlash ＼"
			},
			new string[]{
				"Esc  ","Tab  ","Enter  ","Caps  ","Insert  ","Del  ","BackSpace  ",
				"Home  ","End  ","PageUp  ","PageDown  ","Apps  ","PrintScreen  ","Scroll  ","Pause  ","SysRq  ",
				"NumLock  ",
				"Break  "
			},
			new string[]{
				"LShift  ","RShift  ","LCtrl  ","RCtrl  ","LAlt  ","RAlt  ","LWin  ","RWin  "
			},
			new string[]{
				"F1  ","F2  ","F3  ","F4  ","F5  ","F6  ",
				"F7  ","F8  ","F9  ","F10  ","F11  ","F12  "
			},
			new string[]{
				"Up ↑","Left ←","Right →","Down ↓"
			},
			new string[]{
				"Num0  ","Num1  ","Num2  ","Num3  ","Num4  ","Num5  ","Num6  ","Num7  ","Num8  ","Num9  ",
				"NumMinus -",
				"NumPlus +",
				"NumAsterisk *",
				"NumPeriod .",
				"NumSlash /",
				"NumEnter  ",
			}
		};

		/// <summary>
		/// Modifier names listed on page 2 for the mod command. The selected text is written into
		/// the line as it stands.
		/// </summary>
		private static string[] modifier =
		{
			"shift",
			"control",
			"alt",
			"windows",
			"mod0",
			"mod1",
			"mod2",
			"mod3",
			"mod4",
			"mod5",
			"mod6",
			"mod7",
			"mod8",
			"mod9"
		};
		/// <summary>
		/// Display names for the mod operation. The entry at the same index in modifier_mode
		/// supplies the text written into the line.
		/// </summary>
		private static string[] modifier_mode_name =
		{
			"追加 +",
			"削除 -",
			"設定",
		};
		/// <summary>
		/// Parallel to modifier_mode_name. The third entry writes nothing, so "mod shift " ends
		/// with a bare space.
		/// </summary>
		private static string[] modifier_mode =
		{
			"+",
			"-",
			"",
		};
		/// <summary>
		/// Display names on page 3 for the mod command. modifier_cat holds the text written at the
		/// same index, and the last entry writes nothing.
		/// </summary>
		private static string[] modifier_cat_name =
		{
			"真 !",
			"OneShot !!",
			"OneShot R !!!",
			"無し"
		};
		private static string[] modifier_cat =
		{
			"!",
			"!!",
			"!!!",
			""
		};

		/// <summary>
		/// A single item, so the keymap handlers only test index 0.
		/// </summary>
		private static string[] keymapGlobal={ "Global" };

		/// <summary>
		/// Offered on page 2 for include. The selected name is quoted into the line as it stands.
		/// </summary>
		private static string[] includeFileList =
		{
			"109.nodoka",
			"104.nodoka",
			"104on109.nodoka",
			"109on104.nodoka",
			"default.nodoka",
			"default2.nodoka",
			"emacsedit.nodoka",
		};

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not when the finalizer calls
			// with disposing false.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(commandWizard));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.Tab1CaptionTextBox = new System.Windows.Forms.TextBox();
			this.Tab1CaptionLabel = new System.Windows.Forms.Label();
			this.Tab1CancelButton = new System.Windows.Forms.Button();
			this.Tab1CommandLabel = new System.Windows.Forms.Label();
			this.Tab1CommandListBox = new System.Windows.Forms.ListBox();
			this.Tab1NextButton = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.SelectFileButton = new System.Windows.Forms.Button();
			this.Tab2RadioButton109 = new System.Windows.Forms.RadioButton();
			this.Tab2RadioButton104 = new System.Windows.Forms.RadioButton();
			this.Tab2OldTextBox = new System.Windows.Forms.TextBox();
			this.Tab2CancelButton = new System.Windows.Forms.Button();
			this.Tab2NewTextBox = new System.Windows.Forms.TextBox();
			this.Tab2AsterCheckBox = new System.Windows.Forms.CheckBox();
			this.Tab2RightLabel = new System.Windows.Forms.Label();
			this.Tab2CenterLabel = new System.Windows.Forms.Label();
			this.Tab2LeftLabel = new System.Windows.Forms.Label();
			this.Tab2RightListBox = new System.Windows.Forms.ListBox();
			this.Tab2CenterListBox = new System.Windows.Forms.ListBox();
			this.Tab2LeftCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.Tab2PrevButton = new System.Windows.Forms.Button();
			this.Tab2NextButton = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.Tab3AddModeCheckBox = new System.Windows.Forms.CheckBox();
			this.Tab3OldTextBox = new System.Windows.Forms.TextBox();
			this.Tab3LeftCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.Tab3CancelButton = new System.Windows.Forms.Button();
			this.Tab3NewTextBox = new System.Windows.Forms.TextBox();
			this.Tab3RightLabel = new System.Windows.Forms.Label();
			this.Tab3CenterLabel = new System.Windows.Forms.Label();
			this.Tab3LeftLabel = new System.Windows.Forms.Label();
			this.Tab3RightListBox = new System.Windows.Forms.ListBox();
			this.Tab3CenterListBox = new System.Windows.Forms.ListBox();
			this.Tab3PrevButton = new System.Windows.Forms.Button();
			this.Tab3OkButton = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.FormInsertStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.FormInsertStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(0, 1);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = true;
			this.tabControl1.Size = new System.Drawing.Size(466, 295);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.Tab1CaptionTextBox);
			this.tabPage1.Controls.Add(this.Tab1CaptionLabel);
			this.tabPage1.Controls.Add(this.Tab1CancelButton);
			this.tabPage1.Controls.Add(this.Tab1CommandLabel);
			this.tabPage1.Controls.Add(this.Tab1CommandListBox);
			this.tabPage1.Controls.Add(this.Tab1NextButton);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
			this.tabPage1.Size = new System.Drawing.Size(458, 266);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "コマンド指定";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// Tab1CaptionTextBox
			// 
			this.Tab1CaptionTextBox.Location = new System.Drawing.Point(43, 204);
			this.Tab1CaptionTextBox.Multiline = true;
			this.Tab1CaptionTextBox.Name = "Tab1CaptionTextBox";
			this.Tab1CaptionTextBox.Size = new System.Drawing.Size(376, 35);
			this.Tab1CaptionTextBox.TabIndex = 3;
			// 
			// Tab1CaptionLabel
			// 
			this.Tab1CaptionLabel.AutoSize = true;
			this.Tab1CaptionLabel.Location = new System.Drawing.Point(43, 186);
			this.Tab1CaptionLabel.Name = "Tab1CaptionLabel";
			this.Tab1CaptionLabel.Size = new System.Drawing.Size(89, 12);
			this.Tab1CaptionLabel.TabIndex = 2;
			this.Tab1CaptionLabel.Text = "説明(キャプション)";
			// 
			// Tab1CancelButton
			// 
			this.Tab1CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Tab1CancelButton.Location = new System.Drawing.Point(340, 248);
			this.Tab1CancelButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab1CancelButton.Name = "Tab1CancelButton";
			this.Tab1CancelButton.Size = new System.Drawing.Size(56, 18);
			this.Tab1CancelButton.TabIndex = 4;
			this.Tab1CancelButton.Text = "Cancel";
			this.Tab1CancelButton.UseVisualStyleBackColor = true;
			// 
			// Tab1CommandLabel
			// 
			this.Tab1CommandLabel.AutoSize = true;
			this.Tab1CommandLabel.Location = new System.Drawing.Point(40, 7);
			this.Tab1CommandLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Tab1CommandLabel.Name = "Tab1CommandLabel";
			this.Tab1CommandLabel.Size = new System.Drawing.Size(40, 12);
			this.Tab1CommandLabel.TabIndex = 0;
			this.Tab1CommandLabel.Text = "コマンド";
			// 
			// Tab1CommandListBox
			// 
			this.Tab1CommandListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab1CommandListBox.FormattingEnabled = true;
			this.Tab1CommandListBox.ItemHeight = 12;
			this.Tab1CommandListBox.Location = new System.Drawing.Point(43, 26);
			this.Tab1CommandListBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab1CommandListBox.Name = "Tab1CommandListBox";
			this.Tab1CommandListBox.Size = new System.Drawing.Size(374, 148);
			this.Tab1CommandListBox.TabIndex = 1;
			this.Tab1CommandListBox.SelectedIndexChanged += new System.EventHandler(this.Tab1CommandListBox_SelectedIndexChanged);
			// 
			// Tab1NextButton
			// 
			this.Tab1NextButton.Location = new System.Drawing.Point(401, 248);
			this.Tab1NextButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab1NextButton.Name = "Tab1NextButton";
			this.Tab1NextButton.Size = new System.Drawing.Size(56, 18);
			this.Tab1NextButton.TabIndex = 5;
			this.Tab1NextButton.Text = "次";
			this.Tab1NextButton.UseVisualStyleBackColor = true;
			this.Tab1NextButton.Click += new System.EventHandler(this.Tab1NextButton_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.SelectFileButton);
			this.tabPage2.Controls.Add(this.Tab2RadioButton109);
			this.tabPage2.Controls.Add(this.Tab2RadioButton104);
			this.tabPage2.Controls.Add(this.Tab2OldTextBox);
			this.tabPage2.Controls.Add(this.Tab2CancelButton);
			this.tabPage2.Controls.Add(this.Tab2NewTextBox);
			this.tabPage2.Controls.Add(this.Tab2AsterCheckBox);
			this.tabPage2.Controls.Add(this.Tab2RightLabel);
			this.tabPage2.Controls.Add(this.Tab2CenterLabel);
			this.tabPage2.Controls.Add(this.Tab2LeftLabel);
			this.tabPage2.Controls.Add(this.Tab2RightListBox);
			this.tabPage2.Controls.Add(this.Tab2CenterListBox);
			this.tabPage2.Controls.Add(this.Tab2LeftCheckedListBox);
			this.tabPage2.Controls.Add(this.Tab2PrevButton);
			this.tabPage2.Controls.Add(this.Tab2NextButton);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
			this.tabPage2.Size = new System.Drawing.Size(458, 266);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "変更前のキーバインド";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
			// 
			// SelectFileButton
			// 
			this.SelectFileButton.Location = new System.Drawing.Point(178, 248);
			this.SelectFileButton.Margin = new System.Windows.Forms.Padding(2);
			this.SelectFileButton.Name = "SelectFileButton";
			this.SelectFileButton.Size = new System.Drawing.Size(77, 18);
			this.SelectFileButton.TabIndex = 9;
			this.SelectFileButton.Text = "ファイル選択";
			this.SelectFileButton.UseVisualStyleBackColor = true;
			this.SelectFileButton.Click += new System.EventHandler(this.SelectFileButton_Click);
			// 
			// Tab2RadioButton109
			// 
			this.Tab2RadioButton109.AutoSize = true;
			this.Tab2RadioButton109.Checked = true;
			this.Tab2RadioButton109.Location = new System.Drawing.Point(96, 249);
			this.Tab2RadioButton109.Name = "Tab2RadioButton109";
			this.Tab2RadioButton109.Size = new System.Drawing.Size(65, 16);
			this.Tab2RadioButton109.TabIndex = 6;
			this.Tab2RadioButton109.TabStop = true;
			this.Tab2RadioButton109.Text = "106/109";
			this.Tab2RadioButton109.UseVisualStyleBackColor = true;
			// 
			// Tab2RadioButton104
			// 
			this.Tab2RadioButton104.AutoSize = true;
			this.Tab2RadioButton104.Location = new System.Drawing.Point(25, 249);
			this.Tab2RadioButton104.Name = "Tab2RadioButton104";
			this.Tab2RadioButton104.Size = new System.Drawing.Size(65, 16);
			this.Tab2RadioButton104.TabIndex = 5;
			this.Tab2RadioButton104.Text = "101/104";
			this.Tab2RadioButton104.UseVisualStyleBackColor = true;
			this.Tab2RadioButton104.CheckedChanged += new System.EventHandler(this.Tab2RadioButton104_CheckedChanged);
			// 
			// Tab2OldTextBox
			// 
			this.Tab2OldTextBox.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.Tab2OldTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab2OldTextBox.Location = new System.Drawing.Point(25, 7);
			this.Tab2OldTextBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2OldTextBox.Multiline = true;
			this.Tab2OldTextBox.Name = "Tab2OldTextBox";
			this.Tab2OldTextBox.ReadOnly = true;
			this.Tab2OldTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.Tab2OldTextBox.Size = new System.Drawing.Size(395, 42);
			this.Tab2OldTextBox.TabIndex = 0;
			// 
			// Tab2CancelButton
			// 
			this.Tab2CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Tab2CancelButton.Location = new System.Drawing.Point(340, 248);
			this.Tab2CancelButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2CancelButton.Name = "Tab2CancelButton";
			this.Tab2CancelButton.Size = new System.Drawing.Size(56, 18);
			this.Tab2CancelButton.TabIndex = 13;
			this.Tab2CancelButton.Text = "Cancel";
			this.Tab2CancelButton.UseVisualStyleBackColor = true;
			// 
			// Tab2NewTextBox
			// 
			this.Tab2NewTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab2NewTextBox.Location = new System.Drawing.Point(25, 53);
			this.Tab2NewTextBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2NewTextBox.Multiline = true;
			this.Tab2NewTextBox.Name = "Tab2NewTextBox";
			this.Tab2NewTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.Tab2NewTextBox.Size = new System.Drawing.Size(395, 42);
			this.Tab2NewTextBox.TabIndex = 1;
			// 
			// Tab2AsterCheckBox
			// 
			this.Tab2AsterCheckBox.AutoSize = true;
			this.Tab2AsterCheckBox.Checked = true;
			this.Tab2AsterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Tab2AsterCheckBox.Location = new System.Drawing.Point(25, 233);
			this.Tab2AsterCheckBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2AsterCheckBox.Name = "Tab2AsterCheckBox";
			this.Tab2AsterCheckBox.Size = new System.Drawing.Size(139, 16);
			this.Tab2AsterCheckBox.TabIndex = 4;
			this.Tab2AsterCheckBox.Text = "他のモディファイヤを無視";
			this.Tab2AsterCheckBox.UseVisualStyleBackColor = true;
			this.Tab2AsterCheckBox.CheckedChanged += new System.EventHandler(this.Tab2AsterCheckBoxChecked);
			// 
			// Tab2RightLabel
			// 
			this.Tab2RightLabel.AutoSize = true;
			this.Tab2RightLabel.Location = new System.Drawing.Point(316, 97);
			this.Tab2RightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Tab2RightLabel.Name = "Tab2RightLabel";
			this.Tab2RightLabel.Size = new System.Drawing.Size(25, 12);
			this.Tab2RightLabel.TabIndex = 10;
			this.Tab2RightLabel.Text = "キー";
			// 
			// Tab2CenterLabel
			// 
			this.Tab2CenterLabel.AutoSize = true;
			this.Tab2CenterLabel.Location = new System.Drawing.Point(178, 97);
			this.Tab2CenterLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Tab2CenterLabel.Name = "Tab2CenterLabel";
			this.Tab2CenterLabel.Size = new System.Drawing.Size(59, 12);
			this.Tab2CenterLabel.TabIndex = 7;
			this.Tab2CenterLabel.Text = "キーの種類";
			// 
			// Tab2LeftLabel
			// 
			this.Tab2LeftLabel.AutoSize = true;
			this.Tab2LeftLabel.Location = new System.Drawing.Point(28, 97);
			this.Tab2LeftLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Tab2LeftLabel.Name = "Tab2LeftLabel";
			this.Tab2LeftLabel.Size = new System.Drawing.Size(65, 12);
			this.Tab2LeftLabel.TabIndex = 2;
			this.Tab2LeftLabel.Text = "モディファイヤ";
			// 
			// Tab2RightListBox
			// 
			this.Tab2RightListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab2RightListBox.FormattingEnabled = true;
			this.Tab2RightListBox.ItemHeight = 12;
			this.Tab2RightListBox.Location = new System.Drawing.Point(316, 114);
			this.Tab2RightListBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2RightListBox.Name = "Tab2RightListBox";
			this.Tab2RightListBox.Size = new System.Drawing.Size(105, 124);
			this.Tab2RightListBox.TabIndex = 11;
			this.Tab2RightListBox.SelectedIndexChanged += new System.EventHandler(this.Tab2RightListBoxItemCheck);
			// 
			// Tab2CenterListBox
			// 
			this.Tab2CenterListBox.BackColor = System.Drawing.SystemColors.Window;
			this.Tab2CenterListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab2CenterListBox.FormattingEnabled = true;
			this.Tab2CenterListBox.ItemHeight = 12;
			this.Tab2CenterListBox.Location = new System.Drawing.Point(178, 114);
			this.Tab2CenterListBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2CenterListBox.Name = "Tab2CenterListBox";
			this.Tab2CenterListBox.Size = new System.Drawing.Size(105, 124);
			this.Tab2CenterListBox.TabIndex = 8;
			this.Tab2CenterListBox.SelectedIndexChanged += new System.EventHandler(this.Tab2CenterListBoxItemCheck);
			// 
			// Tab2LeftCheckedListBox
			// 
			this.Tab2LeftCheckedListBox.CheckOnClick = true;
			this.Tab2LeftCheckedListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab2LeftCheckedListBox.FormattingEnabled = true;
			this.Tab2LeftCheckedListBox.Location = new System.Drawing.Point(25, 114);
			this.Tab2LeftCheckedListBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2LeftCheckedListBox.Name = "Tab2LeftCheckedListBox";
			this.Tab2LeftCheckedListBox.Size = new System.Drawing.Size(105, 102);
			this.Tab2LeftCheckedListBox.TabIndex = 3;
			this.Tab2LeftCheckedListBox.SelectedValueChanged += new System.EventHandler(this.Tab2LeftCheckedListBoxItemCheck);
			// 
			// Tab2PrevButton
			// 
			this.Tab2PrevButton.Location = new System.Drawing.Point(278, 248);
			this.Tab2PrevButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2PrevButton.Name = "Tab2PrevButton";
			this.Tab2PrevButton.Size = new System.Drawing.Size(56, 18);
			this.Tab2PrevButton.TabIndex = 12;
			this.Tab2PrevButton.Text = "前";
			this.Tab2PrevButton.UseVisualStyleBackColor = true;
			this.Tab2PrevButton.Click += new System.EventHandler(this.Tab2PrevButton_Click);
			// 
			// Tab2NextButton
			// 
			this.Tab2NextButton.Location = new System.Drawing.Point(401, 248);
			this.Tab2NextButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab2NextButton.Name = "Tab2NextButton";
			this.Tab2NextButton.Size = new System.Drawing.Size(56, 18);
			this.Tab2NextButton.TabIndex = 14;
			this.Tab2NextButton.Text = "次";
			this.Tab2NextButton.UseVisualStyleBackColor = true;
			this.Tab2NextButton.Click += new System.EventHandler(this.Tab2NextButton_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.Tab3AddModeCheckBox);
			this.tabPage3.Controls.Add(this.Tab3OldTextBox);
			this.tabPage3.Controls.Add(this.Tab3LeftCheckedListBox);
			this.tabPage3.Controls.Add(this.Tab3CancelButton);
			this.tabPage3.Controls.Add(this.Tab3NewTextBox);
			this.tabPage3.Controls.Add(this.Tab3RightLabel);
			this.tabPage3.Controls.Add(this.Tab3CenterLabel);
			this.tabPage3.Controls.Add(this.Tab3LeftLabel);
			this.tabPage3.Controls.Add(this.Tab3RightListBox);
			this.tabPage3.Controls.Add(this.Tab3CenterListBox);
			this.tabPage3.Controls.Add(this.Tab3PrevButton);
			this.tabPage3.Controls.Add(this.Tab3OkButton);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Margin = new System.Windows.Forms.Padding(2);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(2);
			this.tabPage3.Size = new System.Drawing.Size(458, 266);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "変更後のキーバインド";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// Tab3AddModeCheckBox
			// 
			this.Tab3AddModeCheckBox.AutoSize = true;
			this.Tab3AddModeCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab3AddModeCheckBox.Location = new System.Drawing.Point(25, 249);
			this.Tab3AddModeCheckBox.Name = "Tab3AddModeCheckBox";
			this.Tab3AddModeCheckBox.Size = new System.Drawing.Size(76, 16);
			this.Tab3AddModeCheckBox.TabIndex = 11;
			this.Tab3AddModeCheckBox.Text = "追加モード";
			this.Tab3AddModeCheckBox.UseVisualStyleBackColor = true;
			// 
			// Tab3OldTextBox
			// 
			this.Tab3OldTextBox.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.Tab3OldTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab3OldTextBox.Location = new System.Drawing.Point(25, 7);
			this.Tab3OldTextBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3OldTextBox.Multiline = true;
			this.Tab3OldTextBox.Name = "Tab3OldTextBox";
			this.Tab3OldTextBox.ReadOnly = true;
			this.Tab3OldTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.Tab3OldTextBox.Size = new System.Drawing.Size(395, 42);
			this.Tab3OldTextBox.TabIndex = 0;
			// 
			// Tab3LeftCheckedListBox
			// 
			this.Tab3LeftCheckedListBox.CheckOnClick = true;
			this.Tab3LeftCheckedListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab3LeftCheckedListBox.FormattingEnabled = true;
			this.Tab3LeftCheckedListBox.Location = new System.Drawing.Point(25, 114);
			this.Tab3LeftCheckedListBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3LeftCheckedListBox.Name = "Tab3LeftCheckedListBox";
			this.Tab3LeftCheckedListBox.Size = new System.Drawing.Size(105, 102);
			this.Tab3LeftCheckedListBox.TabIndex = 3;
			this.Tab3LeftCheckedListBox.SelectedValueChanged += new System.EventHandler(this.Tab3LeftCheckedListBoxItemCheck);
			// 
			// Tab3CancelButton
			// 
			this.Tab3CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Tab3CancelButton.Location = new System.Drawing.Point(340, 248);
			this.Tab3CancelButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3CancelButton.Name = "Tab3CancelButton";
			this.Tab3CancelButton.Size = new System.Drawing.Size(56, 18);
			this.Tab3CancelButton.TabIndex = 9;
			this.Tab3CancelButton.Text = "Cancel";
			this.Tab3CancelButton.UseVisualStyleBackColor = true;
			// 
			// Tab3NewTextBox
			// 
			this.Tab3NewTextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab3NewTextBox.Location = new System.Drawing.Point(25, 53);
			this.Tab3NewTextBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3NewTextBox.Multiline = true;
			this.Tab3NewTextBox.Name = "Tab3NewTextBox";
			this.Tab3NewTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.Tab3NewTextBox.Size = new System.Drawing.Size(395, 42);
			this.Tab3NewTextBox.TabIndex = 1;
			// 
			// Tab3RightLabel
			// 
			this.Tab3RightLabel.AutoSize = true;
			this.Tab3RightLabel.Location = new System.Drawing.Point(316, 97);
			this.Tab3RightLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Tab3RightLabel.Name = "Tab3RightLabel";
			this.Tab3RightLabel.Size = new System.Drawing.Size(25, 12);
			this.Tab3RightLabel.TabIndex = 6;
			this.Tab3RightLabel.Text = "キー";
			// 
			// Tab3CenterLabel
			// 
			this.Tab3CenterLabel.AutoSize = true;
			this.Tab3CenterLabel.Location = new System.Drawing.Point(178, 97);
			this.Tab3CenterLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Tab3CenterLabel.Name = "Tab3CenterLabel";
			this.Tab3CenterLabel.Size = new System.Drawing.Size(59, 12);
			this.Tab3CenterLabel.TabIndex = 4;
			this.Tab3CenterLabel.Text = "キーの種類";
			// 
			// Tab3LeftLabel
			// 
			this.Tab3LeftLabel.AutoSize = true;
			this.Tab3LeftLabel.Location = new System.Drawing.Point(28, 97);
			this.Tab3LeftLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Tab3LeftLabel.Name = "Tab3LeftLabel";
			this.Tab3LeftLabel.Size = new System.Drawing.Size(65, 12);
			this.Tab3LeftLabel.TabIndex = 2;
			this.Tab3LeftLabel.Text = "モディファイヤ";
			// 
			// Tab3RightListBox
			// 
			this.Tab3RightListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab3RightListBox.FormattingEnabled = true;
			this.Tab3RightListBox.ItemHeight = 12;
			this.Tab3RightListBox.Location = new System.Drawing.Point(316, 114);
			this.Tab3RightListBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3RightListBox.Name = "Tab3RightListBox";
			this.Tab3RightListBox.Size = new System.Drawing.Size(105, 124);
			this.Tab3RightListBox.TabIndex = 7;
			this.Tab3RightListBox.SelectedIndexChanged += new System.EventHandler(this.Tab3RightListBoxItemCheck);
			// 
			// Tab3CenterListBox
			// 
			this.Tab3CenterListBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Tab3CenterListBox.FormattingEnabled = true;
			this.Tab3CenterListBox.ItemHeight = 12;
			this.Tab3CenterListBox.Location = new System.Drawing.Point(178, 114);
			this.Tab3CenterListBox.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3CenterListBox.Name = "Tab3CenterListBox";
			this.Tab3CenterListBox.Size = new System.Drawing.Size(105, 124);
			this.Tab3CenterListBox.TabIndex = 5;
			this.Tab3CenterListBox.SelectedIndexChanged += new System.EventHandler(this.Tab3CenterListBoxItemCheck);
			// 
			// Tab3PrevButton
			// 
			this.Tab3PrevButton.Location = new System.Drawing.Point(278, 248);
			this.Tab3PrevButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3PrevButton.Name = "Tab3PrevButton";
			this.Tab3PrevButton.Size = new System.Drawing.Size(56, 18);
			this.Tab3PrevButton.TabIndex = 8;
			this.Tab3PrevButton.Text = "前";
			this.Tab3PrevButton.UseVisualStyleBackColor = true;
			this.Tab3PrevButton.Click += new System.EventHandler(this.Tab3PrevButton_Click);
			// 
			// Tab3OkButton
			// 
			this.Tab3OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Tab3OkButton.Location = new System.Drawing.Point(401, 248);
			this.Tab3OkButton.Margin = new System.Windows.Forms.Padding(2);
			this.Tab3OkButton.Name = "Tab3OkButton";
			this.Tab3OkButton.Size = new System.Drawing.Size(56, 18);
			this.Tab3OkButton.TabIndex = 10;
			this.Tab3OkButton.Text = "OK";
			this.Tab3OkButton.UseVisualStyleBackColor = true;
			this.Tab3OkButton.Click += new System.EventHandler(this.Tab3OkButton_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FormInsertStatusLabel,
            this.FormInsertStatusLabel2});
			this.statusStrip1.Location = new System.Drawing.Point(0, 298);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
			this.statusStrip1.Size = new System.Drawing.Size(464, 23);
			this.statusStrip1.TabIndex = 1;
			// 
			// FormInsertStatusLabel
			// 
			this.FormInsertStatusLabel.Name = "FormInsertStatusLabel";
			this.FormInsertStatusLabel.Size = new System.Drawing.Size(272, 18);
			this.FormInsertStatusLabel.Text = "コマンドを選択して説明文の入力してください。";
			// 
			// FormInsertStatusLabel2
			// 
			this.FormInsertStatusLabel2.Name = "FormInsertStatusLabel2";
			this.FormInsertStatusLabel2.Size = new System.Drawing.Size(0, 18);
			// 
			// commandWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Tab1CancelButton;
			this.ClientSize = new System.Drawing.Size(464, 321);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "commandWizard";
			this.Text = "コマンドWizard";
			this.Load += new System.EventHandler(this.FormInsert_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// commandNumber must be between 0 and 7, because it indexes mode_name here and later
		/// becomes the first list's SelectedIndex in Load.
		/// </summary>
		public commandWizard(int commandNumber)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Cleared because the static flag may still be true from an earlier wizard.
			Global_Val.status = false;
			Global_Val.commandNumber = commandNumber;
			// A new line gets the command's default caption. An edit keeps the existing caption
			// and marks the first selection event to leave it alone.
			if(FormMain.Global_Val.wizardModeNew == true)
			{
				Tab1CaptionTextBox.Text = mode_name[commandNumber];
				Global_Val.reWizardFirst = false;
			}else{
				Tab1CaptionTextBox.Text = FormMain.Global_Val.caption;	// キーマップの説明
				Global_Val.reWizardFirst = true;
			}
			// The editable and the read-only boxes both start from the current line, so the
			// read-only ones keep the original for comparison.
			Tab2NewTextBox.Text = FormMain.Global_Val.LeftString;
			Tab3NewTextBox.Text = FormMain.Global_Val.RightString;

			Tab2OldTextBox.Text = FormMain.Global_Val.LeftString;
			Tab3OldTextBox.Text = FormMain.Global_Val.RightString;
			// Hooked after InitializeComponent, so the designer's own setup does not run the page
			// configuration. It first runs when the selected tab changes.
			tabControl1.SelectedIndexChanged   += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
		}

		// ----------------------
		// フォームの初期化や終了処理
		// ----------------------
		private void FormInsert_Load(object sender, System.EventArgs e)
		{
			// Any selection is cleared before the items are added. The SelectedIndex assignment
			// below then fires Tab1CommandListBox_SelectedIndexChanged, which uses up
			// reWizardFirst.
			Tab1CommandListBox.ClearSelected();

			Tab1CommandListBox.Items.AddRange(mode_list);
			Tab1CommandListBox.SelectedIndex = Global_Val.commandNumber;

			// These resets come after the selection event, so all pieces start empty whatever that
			// handler did.
			Global_Val.firstView = true;
			Global_Val.caption = string.Empty;
			Global_Val.leftString = string.Empty;
			Global_Val.rightString = string.Empty;
			Global_Val.left_mod = string.Empty;
			Global_Val.left_key = string.Empty;
			Global_Val.right_mod = string.Empty;
			Global_Val.right_key = string.Empty;

			// （初回起動時）レジストリからの設定を読み込み
			Reg104Read();
		}

		/// <summary>
		/// レジストリから設定を読み込んでラジオボタンの初期設定を行う。
		/// </summary>
		private void Reg104Read()
		{
			// The machine-wide "layout" value ("104", "109" or absent) gives the default, and a
			// per-user bUser104 value overrides it. For example, layout "109" with bUser104 "true"
			// checks 101/104. A layout value of any other text leaves the buttons unchanged. Both
			// buttons are enabled first, which undoes the disabling done by the keymap and include
			// setups.
			Tab2RadioButton104.Enabled = true;
			Tab2RadioButton109.Enabled = true;

			// デフォルトの設定が存在するかどうか確認
			string keyboardStringIni = string.Empty;
			RegistryKey rKey1 = Registry.LocalMachine.OpenSubKey(@"Software\aldatec\nodoka", false);
			if(rKey1 != null)
			{
				// An absent value yields the empty string, which selects the no-default branch
				// below.
				keyboardStringIni =  (string)rKey1.GetValue("layout", string.Empty);
				rKey1.Close();
			}

			if(keyboardStringIni == string.Empty)		// 初期値なし
			{
				// With neither a default nor a user value, 101/104 is unchecked and 106/109 is not
				// touched here, so it keeps its current state.
				if(readRegbUser104()==false && readRegbUser109()==false)			// 初期値も自分の設定も無し
				{
					Tab2RadioButton104.Checked = false;
				}
				if(readRegbUser104() == true && readRegbUser109()==false)			// 初期値は無く、自分の設定が有れば、それを優先する
				{
					Tab2RadioButton104.Checked = true;
				}
				if(readRegbUser104() == false && readRegbUser109()==true)			// 初期値は無く、自分の設定が有れば、それを優先する
				{
					Tab2RadioButton104.Checked = false;
				}
			}
			if(keyboardStringIni == "104")			// 初期値には「１０４」と書いてある。
			{
				if(readRegbUser104() == false && readRegbUser109()==false)			// 自分の設定が無ければ初期値に従う
				{
					// Setting Checked to true fires Tab2RadioButton104_CheckedChanged when the
					// state actually changes. That handler rebuilds the key lists and stores the
					// choice as the user's value.
					Tab2RadioButton104.Checked= true;
				}
				if(readRegbUser104() == true && readRegbUser109()==false)			// 自分の設定が有れば、それを優先する
				{
					Tab2RadioButton104.Checked= true;
				}
				if(readRegbUser104() == false && readRegbUser109()==true)			// 自分の設定が有れば、それを優先する
				{
					Tab2RadioButton104.Checked = false;
				}
			}
			if(keyboardStringIni == "109")			// 初期値には「１０９」と書いてある
			{
				if(readRegbUser104() == false && readRegbUser109()==false)			// 自分の設定が無ければ初期値に従う
				{
					Tab2RadioButton104.Checked = false;
				}
				if(readRegbUser104() == true && readRegbUser109()==false)			// 自分の設定が有れば、それを優先する
				{
					Tab2RadioButton104.Checked = true;
				}
				if(readRegbUser104() == false && readRegbUser109()==true)			// 自分の設定が有れば、それを優先する
				{
					Tab2RadioButton104.Checked = false;
				}
			}
		}

		/// <summary>
		/// Returns true only when bUser104 is exactly "true". CreateSubKey opens the per-user key,
		/// creating it if missing, and an absent value casts to null, which never equals "true".
		/// </summary>
		private bool readRegbUser104()
		{
			string KbStr = string.Empty;

			RegistryKey rKey2 = Registry.CurrentUser.CreateSubKey(@"Software\aldatec\nodoka");
			if(rKey2 != null)
			{
				KbStr =  (string)rKey2.GetValue("bUser104");
				rKey2.Close();
			}
			if(KbStr == "true")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the same bUser104 value and returns true only for "false". The two readers are
		/// therefore never both true, and both are false when the value is absent or holds other
		/// text.
		/// </summary>
		private bool readRegbUser109()
		{
			string KbStr = string.Empty;

			RegistryKey rKey2 = Registry.CurrentUser.CreateSubKey(@"Software\aldatec\nodoka");
			if(rKey2 != null)
			{
				KbStr =  (string)rKey2.GetValue("bUser104");
				rKey2.Close();
			}
			if(KbStr == "false")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// ラジオボタンの選択状態をレジストリに書き込む。
		/// </summary>
		/// <param name="bStatus">101/104が選択されていればtrue</param>
		private void setRegbUser104(bool bStatus)
		{
			// Stores the choice as the strings "true" or "false", the exact forms the two readers
			// compare against.
			RegistryKey rKey3 = Registry.CurrentUser.CreateSubKey(@"Software\aldatec\nodoka");
			if(rKey3 != null)
			{
				if(bStatus == true)
				{
					rKey3.SetValue("bUser104", "true");
				}else{
					rKey3.SetValue("bUser104", "false");
				}
			}
		}

		// ----------------------
		// フォーム外への設定
		// ----------------------
		private void closeMyDialog()
		{
			// キーマッピング文法解釈モジュールに送る内容を確定する。
			Global_Val.caption = Tab1CaptionTextBox.Text.TrimEnd();
			// TrimEnd drops trailing spaces and line breaks from the multiline boxes, so "key
			// *A\r\n" becomes "key *A".
			Global_Val.leftString = Tab2NewTextBox.Text.TrimEnd();
			Global_Val.rightString = Tab3NewTextBox.Text.TrimEnd();
			// Set on both completion paths: the OK button on page 3 and page 2's next button for
			// include.
			Global_Val.status = true;
			Close();
		}

		/// <summary>
		/// The button's DialogResult is also OK, in addition to this handler's own Close.
		/// </summary>
		private void Tab3OkButton_Click(object sender, System.EventArgs e)
		{
			closeMyDialog();
		}

		// ========パネルボタンの挙動定義========

		private void Tab1NextButton_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = tabPage2;
		}

		private void Tab2PrevButton_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = tabPage1;
		}

		private void Tab2NextButton_Click(object sender, System.EventArgs e)
		{
			// Include (4) has no right part, so page 2's next button, relabelled "OK" by the tab
			// setup, finishes the wizard.
			if(Global_Val.commandNumber == 4)
			{
				closeMyDialog();
			}else{
				this.tabControl1.SelectedTab = tabPage3;
			}
		}

		private void Tab3PrevButton_Click(object sender, System.EventArgs e)
		{
			this.tabControl1.SelectedTab = tabPage2;
		}

		// コマンドの種類
		private void Tab1CommandListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Also fires from Load's SelectedIndex assignment, which is how the initial command
			// takes effect.
			Global_Val.commandNumber = Tab1CommandListBox.SelectedIndex;
			// Another command's lists and picks are not kept: the next visit to a later tab
			// builds the lists anew.
			Global_Val.firstView = true;
			Global_Val.left_mod = string.Empty;
			Global_Val.left_key = string.Empty;
			Global_Val.right_mod = string.Empty;
			Global_Val.right_key = string.Empty;
			// In edit mode the first change keeps the caption from FormMain. Every later change
			// replaces it with the default for the new command.
			if(Global_Val.reWizardFirst == true)
			{
				Global_Val.reWizardFirst = false;
			}else{
				Tab1CaptionTextBox.Text = mode_name[Global_Val.commandNumber];	// キーマップの説明
			}
		}

		// タブ遷移
		private void TabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Runs in two stages: first the status text for this page and command, then a
			// reconfiguration of both pages for the current command.
			switch(tabControl1.SelectedIndex)
			{
				case	0:		FormInsertStatusLabel.Text = "コマンドを選択して説明文の入力してください。";
								break;
				case	1:
					switch(Global_Val.commandNumber)
					{
						case 0:		FormInsertStatusLabel.Text = "キーマップ名の入力してください。";
										break;
						case 1:		FormInsertStatusLabel.Text = "変更前のキーバインドを入力してください。";
										// Re-reading the layout here re-enables the radio buttons
										// and reapplies the stored choice each time page 2 opens.
										Reg104Read();
										break;
						case 2:		FormInsertStatusLabel.Text = "設定を変更したいモディファイヤ種別を選択してください。";
										Reg104Read();
										break;
						case 3:		break;
						case 4:		FormInsertStatusLabel.Text = "読み込ませるファイル名を指定してください。";
										break;
						case 5:		break;
						case 6:		break;
						case 7:		break;
						default:		FormInsertStatusLabel.Text = string.Empty;
										break;
					}
					break;
				case	2:
					switch(Global_Val.commandNumber)
					{
						case 0:		FormInsertStatusLabel.Text = "親キーマップ名を入力してください。";
										break;
						case 1:		FormInsertStatusLabel.Text = "変更後のキーバインドを入力してください。";
										break;
						case 2:		FormInsertStatusLabel.Text = "モディファイヤに追加/削除したいキーを選択してください。";
										break;
						case 3:		break;
						case 4:		FormInsertStatusLabel.Text = string.Empty;
										break;
						case 5:		break;
						case 6:		break;
						case 7:		break;
						default:		FormInsertStatusLabel.Text = string.Empty;
										break;
					}
					break;
				default:		FormInsertStatusLabel.Text = string.Empty;
								break;
			}

			// The file button is hidden first for every command and shown again only in the
			// include case, which also disables the two left lists.
			SelectFileButton.Enabled = false;
			SelectFileButton.Visible = false;
			Tab2LeftCheckedListBox.Enabled = true;
			Tab3LeftCheckedListBox.Enabled = true;

			// Commands 3, 5, 6 and 7 only get the file-button reset above, so their pages keep
			// whatever the last setup left.
			switch(Global_Val.commandNumber)
			{
				//	 "keymap 設定",
				case	0:
						// Keymap offers only "Global" on both pages. The center and right lists
						// are emptied and disabled.
						tabControl1.TabPages[1].Text = "キーマップ名";
						tabControl1.TabPages[2].Text = "親キーマップ名";
						// ----------
						Tab2LeftLabel.Text = "キーマップ名";
						Tab2LeftCheckedListBox.Items.Clear();
						Tab2LeftCheckedListBox.Items.AddRange(keymapGlobal);
						Tab2AsterCheckBox.Text = string.Empty;
						Tab2AsterCheckBox.Enabled = false;
						Tab2AsterCheckBox.Visible = false;
						Tab2CenterLabel.Text = string.Empty;
						Tab2RightLabel.Text = string.Empty;
						Tab2CenterListBox.Items.Clear();
						Tab2RightListBox.Items.Clear();
						Tab2CenterListBox.Enabled = false;
						Tab2RightListBox.Enabled = false;
						Tab2RadioButton104.Text = string.Empty;
						Tab2RadioButton109.Text = string.Empty;
						Tab2RadioButton104.Enabled = false;
						Tab2RadioButton109.Enabled = false;
						Tab2RadioButton104.Visible = false;
						Tab2RadioButton109.Visible = false;
						Tab2NextButton.Text = "次";
						// ----------
						Tab3LeftLabel.Text = "親キーマップ名";
						Tab3LeftCheckedListBox.Items.Clear();
						Tab3LeftCheckedListBox.Items.AddRange(keymapGlobal);
						Tab3CenterLabel.Text = string.Empty;
						Tab3RightLabel.Text = string.Empty;
						Tab3CenterListBox.Items.Clear();
						Tab3RightListBox.Items.Clear();
						Tab3CenterListBox.Enabled = false;
						Tab3RightListBox.Enabled = false;
						Tab3AddModeCheckBox.Text = string.Empty;
						Tab3AddModeCheckBox.Enabled = false;
						Tab3AddModeCheckBox.Visible = false;
						break;
				//	 "key 設定",
				case	1:
						tabControl1.TabPages[1].Text = "変更前のキーバインド";
						tabControl1.TabPages[2].Text = "変更後のキーバインド";
						// ----------
						Tab2LeftLabel.Text = "モディファイヤ";
						Tab2CenterLabel.Text = "キーの種類";
						Tab2RightLabel.Text = "キー";

						Tab2AsterCheckBox.Text = "他のモディファイヤを無視";
						Tab2RadioButton104.Text = "101/104";
						Tab2RadioButton109.Text = "106/109";
						Reg104Read();

						Tab2NextButton.Text = "次";
						// ----------
						Tab3LeftLabel.Text = "モディファイヤ";
						Tab3CenterLabel.Text = "キーの種類";
						Tab3RightLabel.Text = "キー";
						Tab3AddModeCheckBox.Text = "追加モード";
						Tab3AddModeCheckBox.Enabled = true;
						// ---------
						if(Global_Val.firstView)
						{
							Global_Val.firstView = false;
							Tab2AsterCheckBox.Enabled = true;
							Tab2AsterCheckBox.Checked = true;
							Tab2AsterCheckBox.Visible = true;
							Global_Val.aster = "*";
							Reg104Read();

							Tab2LeftCheckedListBox.Items.Clear();
							Tab2LeftCheckedListBox.Items.AddRange(mods_list);
							Tab2CenterListBox.Enabled = true;
							Tab2RightListBox.Enabled = true;
							Tab2CenterListBox.Items.Clear();
							Tab2RightListBox.Items.Clear();
							if(Tab2RadioButton104.Checked)
							{
								Tab2CenterListBox.Items.AddRange(key_cat104);
								Tab2CenterListBox.SetSelected(0, true);
							}else{
								Tab2CenterListBox.Items.AddRange(key_cat109);
								Tab2CenterListBox.SetSelected(0, true);
							}

							Tab3LeftCheckedListBox.Items.Clear();
							Tab3LeftCheckedListBox.Items.AddRange(mods_list);
							Tab3CenterListBox.Enabled = true;
							Tab3RightListBox.Enabled = true;
							Tab3CenterListBox.Items.Clear();
							Tab3RightListBox.Items.Clear();
							if(Tab2RadioButton104.Checked)
							{
								Tab3CenterListBox.Items.AddRange(key_cat104);
								Tab3CenterListBox.SetSelected(0, true);
							}else{
								Tab3CenterListBox.Items.AddRange(key_cat109);
								Tab3CenterListBox.SetSelected(0, true);
							}

							// The add-mode default comes from FormMain.Global_Val.addMode each
							// time the lists are rebuilt.
							Tab3AddModeCheckBox.Checked = false;
							if(FormMain.Global_Val.addMode == true)
							{
								Tab3AddModeCheckBox.Checked = true;
							}
							Global_Val.right_mod = string.Empty;
						}
						break;
				//	 "mod 設定",
				case	2:
						// The mod setup has no firstView guard, so it rebuilds on every tab
						// change. List selections reset each time, while left_mod and left_key
						// keep their last values.
						tabControl1.TabPages[1].Text = "モディファイヤ種別の選択";
						tabControl1.TabPages[2].Text = "モディファイヤに設定するキー";
						// ----------
						Tab2LeftLabel.Text = string.Empty;
						Tab2LeftCheckedListBox.Items.Clear();
						Tab2AsterCheckBox.Text = string.Empty;
						Tab2AsterCheckBox.Enabled = false;
						Tab2AsterCheckBox.Visible = false;
						Tab2CenterLabel.Text = "モディファイヤ";
						Tab2RightLabel.Text = string.Empty;
						Tab2CenterListBox.Items.Clear();
						Tab2CenterListBox.Items.AddRange(modifier);
						Tab2RightListBox.Items.Clear();
						Tab2RightListBox.Items.AddRange(modifier_mode_name);
						Tab2CenterListBox.Enabled = true;
						Tab2RightListBox.Enabled = true;
						Tab2RadioButton104.Text = "101/104";
						Tab2RadioButton109.Text = "106/109";
						Reg104Read();
						Tab2NextButton.Text = "次";
						// ----------
						Tab3LeftLabel.Text = "モディファイヤ種別";
						Tab3LeftCheckedListBox.Items.Clear();
						Tab3LeftCheckedListBox.Items.AddRange(modifier_cat_name);
						Tab3CenterLabel.Text = string.Empty;
						Tab3RightLabel.Text = string.Empty;
						Tab3CenterListBox.Items.Clear();
						Tab3RightListBox.Items.Clear();
						Tab3CenterListBox.Enabled = true;
						Tab3RightListBox.Enabled = true;
						Tab3AddModeCheckBox.Text = string.Empty;
						Tab3AddModeCheckBox.Enabled = false;
						Tab3AddModeCheckBox.Visible = false;
						// The keys on page 3 follow the layout radio on page 2, even though that
						// radio is not on page 3.
						if(Tab2RadioButton104.Checked)
						{
							Tab3CenterListBox.Items.AddRange(key_cat104);
							Tab3CenterListBox.SetSelected(0, true);
						}else{
							Tab3CenterListBox.Items.AddRange(key_cat109);
							Tab3CenterListBox.SetSelected(0, true);
						}
						break;
				//	 "window 設定",
				case	3:
					break;
				//	 "include 設定",
				case	4:
						// Include is the only command that shows the file button. Page 3 is
						// blanked and disabled because Next on page 2 finishes.
						SelectFileButton.Enabled = true;
						SelectFileButton.Visible = true;
						tabControl1.TabPages[1].Text = "読み込ませるファイル名";
						tabControl1.TabPages[2].Text = string.Empty;
						// ----------
						Tab2LeftLabel.Text = string.Empty;
						Tab2CenterLabel.Text = "デフォルト設定ファイル";
						Tab2RightLabel.Text = string.Empty;
						Tab2AsterCheckBox.Text = string.Empty;
						Tab2AsterCheckBox.Enabled = false;
						// Unchecking fires Tab2AsterCheckBoxChecked, which clears aster and
						// redraws the left text as an include line.
						Tab2AsterCheckBox.Checked = false;
						Tab2AsterCheckBox.Visible = false;
						Tab2LeftCheckedListBox.Enabled = false;
						Tab2LeftCheckedListBox.Items.Clear();
						Tab2CenterListBox.Enabled = true;
						Tab2CenterListBox.Items.Clear();
						Tab2CenterListBox.Items.AddRange(includeFileList);
						Tab2RightListBox.Enabled = false;
						Tab2RightListBox.Items.Clear();
						Tab2NextButton.Text = "OK";
						Tab2RadioButton104.Text = string.Empty;
						Tab2RadioButton109.Text = string.Empty;
						Tab2RadioButton109.Checked = false;
						Tab2RadioButton104.Enabled = false;
						Tab2RadioButton109.Enabled = false;
						Tab2RadioButton104.Visible = false;
						Tab2RadioButton109.Visible = false;
						// ----------
						Tab3LeftLabel.Text = string.Empty;
						Tab3CenterLabel.Text = string.Empty;
						Tab3RightLabel.Text = string.Empty;
						Tab3LeftCheckedListBox.Enabled = false;
						Tab3LeftCheckedListBox.Items.Clear();
						Tab3CenterListBox.Enabled = false;
						Tab3CenterListBox.Items.Clear();
						Tab3RightListBox.Enabled = false;
						Tab3RightListBox.Items.Clear();
						Tab3AddModeCheckBox.Text = string.Empty;
						Tab3AddModeCheckBox.Enabled = false;
						Tab3AddModeCheckBox.Visible = false;
						break;

				//	 "def option 設定",
				case	5:
						break;
				//	 "def key 設定",
				case	6:
						break;
				//	 その他一般
				case	7:
					break;
				default:
					break;
			}
		}

		// 左側のモディファイヤ
		private void Tab2LeftCheckedListBoxItemCheck(object sender, System.EventArgs e)
		{ 
			int	i;
			// left_mod is rebuilt from scratch out of all checked items, so prefixes follow list
			// order, not click order. Checking Ctrl and then Shift gives "S-C-".
			Global_Val.left_mod = string.Empty;
			switch(Global_Val.commandNumber)
			{
			//	 "keymap 設定",
				case	0:
						if(Tab2LeftCheckedListBox.GetItemChecked(0) == true)
						{
							Global_Val.left_mod += "Global";
						}
						break;
			//	 "key 設定",
				case	1:
					for( i=0; i<Tab2LeftCheckedListBox.Items.Count; i++ )
					{
						if(Tab2LeftCheckedListBox.GetItemChecked(i) == true)
						{
							Global_Val.left_mod += mods_text[i];
						}
					}
					break;
			}
			// The left text is redrawn for every command. For the mod and include commands this
			// list is empty, so left_mod ends up empty.
			SetLeftEditBox();
		}

		// 左側のキーの種類
		private void Tab2CenterListBoxItemCheck(object sender, System.EventArgs e)
		{
			switch(Global_Val.commandNumber)
			{
			//	 "key 設定",
				case	1:
					Tab2RightListBox.Items.Clear();
					// SelectedIndex is -1 after the tab setup's Items.Clear, and the right list
					// stays empty then.
					if(Tab2CenterListBox.SelectedIndex < 0) break;
					if(Tab2RadioButton104.Checked)
					{
						// The center list was filled from the same layout's category array, so its
						// index is a valid row of key_104 or key_109.
						Tab2RightListBox.Items.AddRange(key_104[Tab2CenterListBox.SelectedIndex]);
					}else{
						Tab2RightListBox.Items.AddRange(key_109[Tab2CenterListBox.SelectedIndex]);
					}
					break;
			//	 "mod 設定",
				case	2:
					// Text is the selected modifier name, for example "shift", giving "mod shift "
					// before an operation is picked.
					Global_Val.left_mod = Tab2CenterListBox.Text;
					SetLeftEditBox();
					break;
				//	 "include 設定",
				case	4:
					// Text is the selected file name. It is empty when the selection is cleared.
					Global_Val.left_mod = Tab2CenterListBox.Text;
					SetLeftEditBox();
					break;
				default:
					break;
			}
		}

		private void Tab2RightListBoxItemCheck(object sender, System.EventArgs e)
		{
			switch(Global_Val.commandNumber)
			{
			//	 "key 設定",
				case	1:
					if(Tab2CenterListBox.SelectedIndex < 0 || Tab2RightListBox.SelectedIndex < 0) break;
					if(Tab2RadioButton104.Checked)
					{
						// Keeps the key name before the first space. "Minus -" gives "Minus".
						Global_Val.left_key = key_104[Tab2CenterListBox.SelectedIndex][Tab2RightListBox.SelectedIndex].Split(' ')[0];
					}else{
						Global_Val.left_key = key_109[Tab2CenterListBox.SelectedIndex][Tab2RightListBox.SelectedIndex].Split(' ')[0];
					}
					SetLeftEditBox();
					break;
			//	 "mod 設定",
				case	2:
					if(Tab2RightListBox.SelectedIndex < 0) break;
					// Index 0 gives "+", so with "alt" on the left the line reads "mod alt +".
					Global_Val.left_key = modifier_mode[Tab2RightListBox.SelectedIndex];
					SetLeftEditBox();
					break;
				default:
					break;
			}
		}

		private void Tab2AsterCheckBoxChecked(object sender, System.EventArgs e)
		{
			// The asterisk is written between the modifiers and the key. Unchecked, "key C-A"
			// replaces "key C-*A".
			Global_Val.aster = string.Empty;
			if(Tab2AsterCheckBox.Checked == true)
			{
				Global_Val.aster = "*";
			}
			SetLeftEditBox();
		}

		// 左側のテキストボックスの表示
		private void SetLeftEditBox()
		{
			// Examples: keymap "keymap Global"; key with left_mod "C-", aster "*" and left_key "A"
			// gives "key C-*A"; mod gives "mod shift +"; include gives "include \"109.nodoka\"".
			switch(Global_Val.commandNumber)
			{
			 //	 "keymap 設定",
				case	0:
							Tab2NewTextBox.Text = "keymap " + Global_Val.left_mod;
							break;
			 //	 "key 設定",
				case	1:
							Tab2NewTextBox.Text = "key " + Global_Val.left_mod + Global_Val.aster + Global_Val.left_key;
							break;
			 //	 "mod 設定",
				case	2:
							Tab2NewTextBox.Text = "mod " + Global_Val.left_mod + " " + Global_Val.left_key;
							break;
				//	 "include 設定",
				case	4:
							Tab2NewTextBox.Text = "include \"" + Global_Val.left_mod + "\"";
							break;
				default:
							break;
			}
		}

		// 右側のモディファイヤ
		private void Tab3LeftCheckedListBoxItemCheck(object sender, System.EventArgs e)
		{
			bool addMode = true;

			switch(Global_Val.commandNumber)
			{
			//	 "keymap 設定",
				case	0:
						// The keymap line's right part is ": Global" when the item is checked and
						// empty otherwise. Add mode never applies to it.
						Global_Val.right_mod = string.Empty;
						addMode = false;
						if(Tab3LeftCheckedListBox.GetItemChecked(0) == true)
						{
							Global_Val.right_mod += ": Global";
						}
						SetRightEditBox( addMode );
						break;
				//	 "key 設定",
				case	1:
						// In add mode the modifiers are only stored. The text is not redrawn until
						// the next key pick appends them with that key.
						addMode = Tab3AddModeCheckBox.Checked;
						Global_Val.right_mod = string.Empty;
						for( int i=0; i<Tab3LeftCheckedListBox.Items.Count; i++ )
						{
							if(Tab3LeftCheckedListBox.GetItemChecked(i) == true)
							{
								Global_Val.right_mod += mods_text[i];
							}
						}
						if(addMode == false)
						{
							SetRightEditBox( addMode );
						}
						break;
			 //	 "mod 設定",
				case	2:
					{
						// A checked item unchecks all the others, so at most one category stays
						// checked. right_mod follows the selected item even when it has just been
						// unchecked.
						int s = Tab3LeftCheckedListBox.SelectedIndex;
						if(s < 0) break;
						if(Tab3LeftCheckedListBox.GetItemChecked(s) == true)
						{
							for( int i=0; i<Tab3LeftCheckedListBox.Items.Count; i++ )
							{
								if(i != s)
								{
									Tab3LeftCheckedListBox.SetItemChecked(i, false);
								}
							}
						}
						// With "OneShot !!" selected and the key Esc, SetRightEditBox writes "=
						// !!Esc".
						Global_Val.right_mod = modifier_cat[Tab3LeftCheckedListBox.SelectedIndex];
						addMode = false;
						SetRightEditBox( addMode );
						break;
					}
			}
		}

		// 右側のキーの種類
		private void Tab3CenterListBoxItemCheck(object sender, System.EventArgs e)
		{
			// Runs for every command. The layout comes from the radio on page 2, so both pages use
			// the same key set.
			Tab3RightListBox.Items.Clear();
			if(Tab3CenterListBox.SelectedIndex < 0) return;
			if(Tab2RadioButton104.Checked)
			{
				Tab3RightListBox.Items.AddRange(key_104[Tab3CenterListBox.SelectedIndex]);
			}else{
				Tab3RightListBox.Items.AddRange(key_109[Tab3CenterListBox.SelectedIndex]);
			}
		}

		private void Tab3RightListBoxItemCheck(object sender, System.EventArgs e)
		{
			switch(Global_Val.commandNumber)
			{
			//	 "key 設定",
				case	1:
				case	2:
					// Shared by key and mod. The add-mode flag only matters to key, because
					// SetRightEditBox's mod branch ignores it.
					bool addMode = Tab3AddModeCheckBox.Checked;
					if(Tab3CenterListBox.SelectedIndex < 0 || Tab3RightListBox.SelectedIndex < 0) break;
					if(Tab2RadioButton104.Checked)
					{
						Global_Val.right_key = key_104[Tab3CenterListBox.SelectedIndex][Tab3RightListBox.SelectedIndex].Split(' ')[0];
					}else{
						Global_Val.right_key = key_109[Tab3CenterListBox.SelectedIndex][Tab3RightListBox.SelectedIndex].Split(' ')[0];
					}
					SetRightEditBox( addMode );
					break;
				default:
					break;
			}
		}

		// 右側のテキストボックスの表示
		private void SetRightEditBox(bool addMode)
		{
			// In key add mode each key pick appends a space, the current modifiers and the key to
			// the existing text. "= S-A" followed by a pick of B with no modifiers becomes "= S-A
			// B". Without add mode the text is replaced.
			switch(Global_Val.commandNumber)
			{
			 //	 "keymap 設定",
				case	0:
							Tab3NewTextBox.Text = Global_Val.right_mod;
							break;
			 //	 "key 設定",
				case	1:
							if(addMode == false)
							{
								Tab3NewTextBox.Text = "= " + Global_Val.right_mod + Global_Val.right_key;
							}else{
								Tab3NewTextBox.Text = Tab3NewTextBox.Text + " " + Global_Val.right_mod + Global_Val.right_key;
							}
							break;
			 //	 "mod 設定",
				case	2:
							Tab3NewTextBox.Text = "= " + Global_Val.right_mod + Global_Val.right_key;
							break;
				default:
							break;
			}
		}

		/// <summary>
		/// ラジオボタンを状態変更するたびに呼ばれる。
		/// <para>１０４各を選択していると、いろいろキーの配置が変わる</para>
		/// </summary>
		private void Tab2RadioButton104_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the 104 button is wired to this event. Checking either button changes 104's
			// state, so this runs for both choices. It resets both pages to the first category and
			// stores the choice for this user. Mod keeps its modifier lists on the second page, and
			// only its keys on the third page follow the layout.
			bool keyPage2 = (Global_Val.commandNumber != 2);
			if(keyPage2)
			{
				Tab2CenterListBox.Items.Clear();
				Tab2RightListBox.Items.Clear();
			}
			Tab3CenterListBox.Items.Clear();
			Tab3RightListBox.Items.Clear();


			if(Tab2RadioButton104.Checked)
			{
				if(keyPage2)
				{
					Tab2CenterListBox.Items.AddRange(key_cat104);
					Tab2RightListBox.Items.AddRange(key_104[0]);
					// SetSelected fires the center-list handler, which for the key command clears
					// the right list and refills it with the same row 0.
					Tab2CenterListBox.SetSelected(0, true);
				}

				Tab3CenterListBox.Items.AddRange(key_cat104);
				Tab3CenterListBox.SetSelected(0, true);

				// Reg104Read's Checked assignments also land here, so a default taken from the
				// machine value is saved as the user's value. For example, layout "104" with no
				// user value writes bUser104 "true".
				setRegbUser104(true);
			}else{
				if(keyPage2)
				{
					Tab2CenterListBox.Items.AddRange(key_cat109);
					Tab2RightListBox.Items.AddRange(key_109[0]);
					Tab2CenterListBox.SetSelected(0, true);
				}

				Tab3CenterListBox.Items.AddRange(key_cat109);
				Tab3CenterListBox.SetSelected(0, true);

				setRegbUser104(false);
			}
		}

		/// <summary>
		/// ファイルを選択した時に呼ばれる。
		/// </summary>
		private void SelectFileButton_Click(object sender, System.EventArgs e)
		{
			// Only the chosen file's name goes into the line. Path.GetFileName drops its
			// directory, so "C:\\x\\my.nodoka" gives include "my.nodoka".
			OpenFileDialog ofd = new OpenFileDialog();

			ofd.FileName = string.Empty;
			ofd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

			ofd.Filter = "nodokaファイル(*.nodoka;*.mayu)|*.nodoka;*.mayu|すべてのファイル(*.*)|*.*";
			ofd.FilterIndex = 1;
			ofd.Title = "include文の引数として指定するファイルを選択してください";
			ofd.RestoreDirectory = true;
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				// Clearing the selection fires the center-list handler, which writes the empty
				// Text into left_mod. It runs before the assignment so that the chosen name is the
				// value that stays.
				Tab2CenterListBox.ClearSelected();
				Global_Val.left_mod = Path.GetFileName(ofd.FileName);
				SetLeftEditBox();
			}
			ofd.Dispose();
		}

		private void tabPage2_Click(object sender, EventArgs e)
		{

		}
	}
}
