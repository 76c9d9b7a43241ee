/*
 * Builds the settings dialog. On construction it fills a grid of home-directory candidates from
 * environment variables and the registry, then copies display options, font and colours from a
 * per-user registry key into the controls. While the dialog is open, font and colour pickers edit
 * those controls directly, and one checkbox can reset every colour to fixed defaults. When the
 * form closes, FormSetting_FormClosed reads the same controls back and writes the option values to
 * that key, so the controls hold all working state between load and save. Several handlers copy
 * one colour onto another button so that the saved value and the preview stay in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.Win32;

namespace nodokaGuiEdit{
    /// <summary>
    /// 設定　ウィンドウのソース
    /// </summary>
    public class FormSetting : Form
    {
        // 環境設定 リストビュー設定値
        private const int Windows_Env  = 1;    // ユーザー環境変数
        /// <summary>
        /// Each mode selects how setEnvList resolves the path column for a row.
        /// </summary>
        private const int Env           = 2;    // 環境変数
        private const int Another       = 3;    // HOMEドライブ＋パス
        private const int Exe          = 4;    // アプリケーション実行フォルダ

        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent here never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.DataGridView envList;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn path;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_column;
        private System.Windows.Forms.CheckBox checkBox_windowsize;
        private System.Windows.Forms.CheckBox checkBox_position;
        private System.Windows.Forms.Label label_fontsize;
        private System.Windows.Forms.Label label_font;
        private System.Windows.Forms.Label label_fontcolor;
        private System.Windows.Forms.CheckBox checkBox_fontsize;
        private System.Windows.Forms.CheckBox checkBox_filename_caption;
        private System.Windows.Forms.CheckBox checkBox_bold;
        private System.Windows.Forms.Button button_selectFont;
        private System.Windows.Forms.Button button_color;
        private System.Windows.Forms.Button button_backcolor;
        private System.Windows.Forms.TextBox text_fontstyle;
        private System.Windows.Forms.Label label_fontstyle;
        /// <summary>
        /// Holds the whole-number point size; FormSetting_FormClosed and button_selectFont_Click
        /// both parse it with Convert.ToInt32, so it must stay numeric.
        /// </summary>
        private System.Windows.Forms.TextBox text_fontsize;
        private System.Windows.Forms.TextBox text_font;
        /// <summary>
        /// Hidden box that keeps the raw FontStyle text (for example "Bold, Italic") for saving,
        /// while text_fontstyle shows the Japanese label.
        /// </summary>
        private System.Windows.Forms.TextBox text_fontstyle_reg;
        private System.Windows.Forms.Button button_backcolorAlt;
        private System.Windows.Forms.Button button_selectbackcolor;
        private System.Windows.Forms.Button button_selectcolor;
        /// <summary>
        /// When checked, every colour button ignores clicks and the colours are held at the fixed
        /// defaults set in check_bcolor_CheckStateChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox check_bcolor;
        private System.Windows.Forms.Label label_select;
        private System.Windows.Forms.Label label_backcolor;
        private System.Windows.Forms.Label label_selectbackcolor;
        private System.Windows.Forms.CheckBox checkBox_selectencode;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        public FormSetting()
        {
            // Must run first, because every statement below uses controls it creates.
            InitializeComponent();

            // リストビューに行番号を表示
            this.envList.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.putLineNumber);

            // These fonts apply only to the grid; the tab pages set their own fonts in
            // InitializeComponent.
            envList.ColumnHeadersDefaultCellStyle.Font = new Font("MS UI Gothic", 12f);
            envList.DefaultCellStyle.Font = new Font("ＭＳ ゴシック", 12f);
            envList.RowHeadersDefaultCellStyle.Font = new Font("MS UI Gothic", 12f);
            envList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Set environment variable table.
            setEnvList("NODOKA"            , Windows_Env);
            // Rows are added in this order, so NODOKA is always row 0, which button1_Click relies
            // on when it writes envList[1, 0].
            setEnvList("HOME"              , Env);
            setEnvList("USERPROFILE"       , Env);
            // Another mode splits this label on the space and joins the two variables, for example
            // HOMEDRIVE "C:" plus HOMEPATH "\Users\x" gives "C:\Users\x".
            setEnvList("HOMEDRIVE HOMEPATH", Another);
            setEnvList("のどか実行フォルダ", Exe);

            // レジストリ値を取得し、コンバート後 FormSetting の UI に表示する
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\aldatec\\nodoka");

            // CreateSubKey makes the key on the first run, so every value then takes its default.
            // Each (int) cast needs a DWORD value; any other stored type throws
            // InvalidCastException. A missing value takes the default given.
            checkBox_position.Checked = (int)rk.GetValue("b_position", 0) != 0;
            
            checkBox_windowsize.Checked = (int)rk.GetValue("b_windowsize", 0) != 0;
            
            checkBox_column.Checked = (int)rk.GetValue("b_column", 0) != 0;
            
            checkBox_fontsize.Checked = (int)rk.GetValue("b_fontsize", 0) != 0;
            
            checkBox_bold.Checked = (int)rk.GetValue("b_bold", 0) != 0;
            
            checkBox_filename_caption.Checked = (int)rk.GetValue("b_filename_caption", 0) != 0;
            
            checkBox_selectencode.Checked = (int)rk.GetValue("b_selectencode", 0) != 0;
                        
            // The (string) cast throws InvalidCastException if s_font is stored as a non-string
            // type; a missing value gives the default face.
            text_font.Text = (string)rk.GetValue("s_font", "ＭＳ ゴシック");
            // No cast here: ToString accepts any stored type, and a missing value shows "10".
            text_fontsize.Text = rk.GetValue("i_fontsize", 10).ToString();

            // The checks below run in order and each later match overrides the earlier one. "Bold,
            // Italic" first sets Bold, then matches Italic, then matches the combined text and
            // ends as both flags with "太字 斜体". Any text without Bold or Italic keeps Regular and
            // "標準".
            string stylestr = (string)rk.GetValue("s_fontstyle", "Reguler");
            var style = System.Drawing.FontStyle.Regular;
            text_fontstyle.Text = "標準";
            // The raw text is stored unchanged, so FormSetting_FormClosed writes back exactly what
            // was read unless the font dialog changes it.
            text_fontstyle_reg.Text = stylestr;
            if (stylestr.IndexOf("Bold") >= 0){
                style = System.Drawing.FontStyle.Bold;
                text_fontstyle.Text = "太字";
            }
            if (stylestr.IndexOf("Italic") >= 0){
                style = System.Drawing.FontStyle.Italic;
                text_fontstyle.Text = "斜体";
            }
            if (stylestr.IndexOf("Bold, Italic") >= 0){
                style = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic;
                text_fontstyle.Text = "太字 斜体";
            }
            // The preview always uses 10 points; the saved size appears only as text in
            // text_fontsize.
            text_font.Font = new System.Drawing.Font(text_font.Text, 10.0f, style);

            // b_color defaults to 1, so on a first run the default-colour box starts checked and
            // the colour buttons do nothing until it is cleared.
            check_bcolor.Checked = (int)rk.GetValue("b_color", 1) != 0;

            button_color.ForeColor = Color.FromArgb((int)rk.GetValue("i_color", -16777216));
            button_backcolor.BackColor = Color.FromArgb((int)rk.GetValue("i_backcolor", -1));
            button_backcolorAlt.BackColor = Color.FromArgb((int)rk.GetValue("i_backcolorAlt", -984833));
            button_selectcolor.ForeColor = Color.FromArgb((int)rk.GetValue("i_selectcolor", -1));
            button_selectbackcolor.BackColor = Color.FromArgb((int)rk.GetValue("i_selectbackcolor", -13395457));
            // Pairs each foreground with its matching background so every button previews text on
            // background. FormSetting_FormClosed saves i_backcolor from button_color.BackColor and
            // i_selectbackcolor from button_selectcolor.BackColor, so these copies are what get
            // persisted.
            button_color.BackColor = button_backcolor.BackColor;
            button_backcolor.ForeColor = button_color.ForeColor;
            button_backcolorAlt.ForeColor = button_color.ForeColor;
            button_selectcolor.BackColor = button_selectbackcolor.BackColor;
            button_selectbackcolor.ForeColor = button_selectcolor.ForeColor;
            rk.Close();
        }

        /// <summary>
        /// Keeps alpha and replaces each channel c with (largest + smallest − c), so every result
        /// stays within 0..255. Example: 0xFF3399FF gives sum 0xFF+0x33=0x132, so the result is
        /// 0xFFFF9933.
        /// </summary>
        private static UInt32 calc_complementary_color(UInt32 current_color)
        {
            UInt32 comp_color = 0;
            
            UInt32 alpha = current_color & 0xff000000;
            UInt32 r = ((current_color & 0xff0000) >> 16);
            UInt32 g = ((current_color & 0x00ff00) >> 8);
            UInt32 b =  (current_color & 0x0000ff);

            UInt32[] current_rgb     = { r, g, b };   // 入力された r, g, b
            UInt32[] complementary_rgb = new UInt32[3]; // 補色を求めるたの作業バッファ
       
            // min starts at the top of the byte range and max at zero, so the first channel always
            // replaces both.
            UInt32 min_element = 0x000000ff;
            UInt32 max_element = 0;

            UInt32 sum_of_min_max_element = 0;
       
            int i = 0;

            for (i = 0; i < 3; i++){
                if (current_rgb[i] > max_element) {
                    max_element = current_rgb[i];
                }
                if (current_rgb[i] < min_element){
                    min_element = current_rgb[i];
                }
            }
            // Largest plus smallest is at most 0x1FE, and subtracting a channel that lies between
            // them leaves a value from min to max, so no channel underflows or spills past 8 bits.
            sum_of_min_max_element = (max_element + min_element);
            for (i = 0; i < 3; i++){
                complementary_rgb[i] = (sum_of_min_max_element - current_rgb[i]);
            }
            // Channels go back in the same shifts used to extract them, with the original alpha
            // bits untouched.
            comp_color = (alpha | (complementary_rgb[0] << 16) | (complementary_rgb[1] << 8) | complementary_rgb[2]);

            MessageBox.Show("current color " + current_color.ToString("X8") + "\n" +
                                    "complementary color " + comp_color.ToString("X8"));
            return comp_color;
        }

        /// <summary>
        /// 環境変数リストの設定
        /// </summary>
        private void setEnvList(string envString, int mode)
        {
            string path = string.Empty;

            switch (mode){
                case Windows_Env:
                // Reads only the user-level variable, not the process block, so a value set for
                // the user shows here even if this process started earlier.
                path = Environment.GetEnvironmentVariable(envString, EnvironmentVariableTarget.User);
                // A missing variable shows "未設定"; envList_CellContentDoubleClick skips opening
                // this marker.
                if (path == null) path = "未設定";
                break;
                case Env:
                path = Environment.GetEnvironmentVariable(envString);
                if (path == null) path = "未設定";
                break;
                case Another:
                // Split(' ')[1] throws IndexOutOfRangeException if the label has no space. String
                // concatenation turns a null into empty text, so two missing variables give "",
                // which the double-click handler also skips.
                path = Environment.GetEnvironmentVariable(envString.Split(' ')[0]) 
                     + Environment.GetEnvironmentVariable(envString.Split(' ')[1]);
                break;
                case Exe:
                RegistryKey rk =
                        Registry.CurrentUser.CreateSubKey(
                            "Software\\aldatec\\nodoka"
                            );
                // "不明" appears when currentPath is absent; it is one of the markers the
                // double-click handler will not open.
                path = (string)rk.GetValue("currentPath", "不明");
                rk.Close();
                break;
                default:
                break;
            }
            // Column 0 gets the label as passed, column 1 the resolved path.
            this.envList.Rows.Add(envString, path);
        }

        /// <summary>
        /// DataGridViewの行ヘッダーに行番号を表示する
        /// </summary>
        private void putLineNumber(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //行番号を行ヘッダーに表示する
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(
                e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                envList.RowHeadersWidth - 4,
                e.RowBounds.Height);
            // RowIndex is zero-based, so row 0 shows "1". The rectangle is 4 pixels narrower than
            // the header, so right-aligned digits keep a small gap from the grid edge.
            System.Windows.Forms.TextRenderer.DrawText(
                e.Graphics,
                (e.RowIndex + 1).ToString(),
                this.envList.RowHeadersDefaultCellStyle.Font ,
                rect,
                envList.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
        /// <summary>
        /// NODOKA環境変数設定
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Cancel or close leaves both the grid and the user environment unchanged.
            FormSetNODOKA fs = new FormSetNODOKA();
            if (fs.ShowDialog() != DialogResult.OK){
                return;
            }
            else{
                // The result is read through the type rather than the fs instance.
                string envStr = FormSetNODOKA.Global_Val.envString;
                this.envList[1, 0].Value = envStr;
                // Updates the user-level variable so it persists beyond this process; the grid
                // cell above is changed only for display.
                Environment.SetEnvironmentVariable("NODOKA", envStr, EnvironmentVariableTarget.User);
            }
        }

        private void combo_font_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button_selectFont_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current face and size; Convert.ToInt32 throws
            // FormatException if text_fontsize holds non-numeric text.
            FontDialog fd = new FontDialog();

            /*              フォントダイアログ設定 設定              */
            fd.Font = new System.Drawing.Font(text_font.Text ,
                                    Convert.ToInt32(text_fontsize.Text));   // 標準フォント
            fd.MaxSize = 72;                // 設定可能フォントサイズ上限
            fd.MinSize = 8;                 // 設定可能フォントサイズ下限
            fd.FontMustExist = true;        // 存在しないフォントを指定した場合エラー
            fd.ShowColor = false;           // 色を指定するコンポーネントを表示
            fd.ShowEffects = false;         // 取り消し線、下線、書体、色を指定するコンポーネントを有効にする
            fd.ShowHelp = false;            // [ヘルプ] ボタンの表示
            fd.ShowApply = false;           // [適用] ボタンの表示
            fd.ScriptsOnly = false;         // ラテン語以外について文字集合を対象とするかを指示
            fd.FixedPitchOnly = false;       // 固定ピッチフォントのみ選択可 true = 固定幅
            fd.AllowScriptChange = false;  // ユーザーが [文字集合] ボックスから選択した文字集合の変更を可能にする
            fd.AllowSimulations = true;    // GDI フォントシミュレーションを有効にするかどうかを設定
            fd.AllowVectorFonts = false;    // ベクター フォント選択を可能にする
            fd.AllowVerticalFonts = false;  // 垂直方向フォント選択を可能にする

            /* フォントダイアログ表示 */
            if (fd.ShowDialog() == DialogResult.OK) {
                // 表示を更新
                    text_font.Text = fd.Font.Name;
                    // Keeps the chosen face and style but previews at a fixed 10 points.
                    text_font.Font = new System.Drawing.Font(fd.Font.Name, 10.0f, fd.Font.Style);
                    // AwayFromZero makes 10.5 round to 11, where the default banker's rounding
                    // would give 10, and the result is an integer string FormSetting_FormClosed
                    // can parse.
                    text_fontsize.Text = Math.Round(fd.Font.Size, MidpointRounding.AwayFromZero).ToString();
                    text_fontstyle.Text = "標準";
                    // Flags enum formatting gives text such as "Bold, Italic", which the same
                    // override order as in the constructor maps to a label; underline or strikeout
                    // alone leave "標準".
                    string stylestr = fd.Font.Style.ToString();
                    text_fontstyle_reg.Text = stylestr;
                    if (stylestr.IndexOf("Bold") >= 0){
                        text_fontstyle.Text = "太字";
                    }
                    if (stylestr.IndexOf("Italic") >= 0){
                        text_fontstyle.Text = "斜体";
                    }
                    if (stylestr.IndexOf("Bold, Italic") >= 0){
                        text_fontstyle.Text = "太字 斜体";
                    }
            }
            // Disposed whether the user pressed OK or cancelled.
            fd.Dispose();
        }

        /// <summary>
        /// Runs on every close, whether by OK or the title bar, so every change made while open is
        /// saved.
        /// </summary>
        private void FormSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            RegistryKey rk =
                Registry.CurrentUser.CreateSubKey("Software\\aldatec\\nodoka");

            rk.SetValue("b_position", checkBox_position.Checked ? 1 : 0);

            rk.SetValue("b_windowsize", checkBox_windowsize.Checked ? 1 : 0);

            rk.SetValue("b_column", checkBox_column.Checked ? 1 : 0);

            rk.SetValue("b_fontsize", checkBox_fontsize.Checked ? 1 : 0);

            rk.SetValue("b_bold", checkBox_bold.Checked ? 1 : 0);

            rk.SetValue("b_filename_caption", checkBox_filename_caption.Checked ? 1 : 0);

            rk.SetValue("s_font", text_font.Text);
            // Parses the displayed size; text_fontsize is read-only and set only from the registry
            // value or the rounded dialog size.
            rk.SetValue("i_fontsize", Convert.ToInt32(text_fontsize.Text));        // 標準フォントサイズ

            rk.SetValue("s_fontstyle", text_fontstyle_reg.Text);        // フォントスタイル

            rk.SetValue("b_color", check_bcolor.Checked ? 1 : 0);   // デフォルト色が確定しているか

            rk.SetValue("i_color", button_color.ForeColor.ToArgb());                // 文字の色
            // Reads button_color.BackColor, which every background change copies into, rather than
            // button_backcolor.
            rk.SetValue("i_backcolor", button_color.BackColor.ToArgb());            // 背景色
            rk.SetValue("i_backcolorAlt", button_backcolorAlt.BackColor.ToArgb());  // 奇数行背景色
            rk.SetValue("i_selectcolor", button_selectcolor.ForeColor.ToArgb());    // 選択時文字の色
            // Reads button_selectcolor.BackColor, kept equal to button_selectbackcolor.BackColor
            // by both selection handlers.
            rk.SetValue("i_selectbackcolor", button_selectcolor.BackColor.ToArgb());// 選択時背景色

            rk.SetValue("b_selectencode", checkBox_selectencode.Checked ? 1 : 0);

            rk.Close();
        }

        private void button_color_Click(object sender, EventArgs e)
        {
            // While default colours are on, the click is ignored; each of the five colour handlers
            // follows this same gate.
            if (check_bcolor.Checked == false){
                ColorDialog cd = new ColorDialog();
                /* 初期選択色を表示しておきたい色に設定 */
                cd.Color = button_color.ForeColor;
                /** カスタム色の作成ボタンの有効範囲の初期化 */
                cd.AllowFullOpen = true;
                /* カスタム色の作成ボタンを表示しない  */
                cd.FullOpen = false;
                /* 純色以外の色の選択が可能なように設定  */
                cd.AnyColor = true;
                /* 純色 のみ選択可能  */
                cd.SolidColorOnly = false;
                /*  ユーザー定義色を設定する */
                cd.CustomColors = new int[] { 0xfff8f0, 0xff9933 };
                cd.ShowHelp = false; /* ヘルプボタンを表示しない  */

                if (cd.ShowDialog() == DialogResult.OK){
                    // The new text colour is copied onto both background buttons so their previews
                    // show it.
                    button_color.ForeColor = cd.Color;
                    button_backcolor.ForeColor = button_color.ForeColor;
                    button_backcolorAlt.ForeColor = button_color.ForeColor;
                }
                cd.Dispose();
            }
        }

        private void button_backcolor_Click(object sender, EventArgs e)
        {
            if (check_bcolor.Checked == false){
                ColorDialog cd = new ColorDialog();
                /* 初期選択色を表示しておきたい色に設定 */
                cd.Color = button_color.BackColor;
                /** カスタム色の作成ボタンの有効範囲の初期化 */
                cd.AllowFullOpen = true;
                /* カスタム色の作成ボタンを表示しない  */
                cd.FullOpen = false;
                /* 純色以外の色の選択が可能なように設定  */
                cd.AnyColor = true;
                /* 純色 のみ選択可能  */
                cd.SolidColorOnly = false;
                /*  ユーザー定義色を設定する */
                cd.CustomColors = new int[] { 0xfff8f0, 0xff9933 };
                cd.ShowHelp = false; /* ヘルプボタンを表示しない  */

                if (cd.ShowDialog() == DialogResult.OK){
                    // Setting button_color.BackColor first keeps the saved background and the
                    // preview button equal.
                    button_color.BackColor = cd.Color;
                    button_backcolor.BackColor = button_color.BackColor;
                }
                cd.Dispose();
            }
        }

        private void button_backcolorAlt_Click(object sender, EventArgs e)
        {
            if (check_bcolor.Checked == false){
                ColorDialog cd = new ColorDialog();
                /* 初期選択色を表示しておきたい色に設定 */
                cd.Color = button_backcolorAlt.BackColor;
                /** カスタム色の作成ボタンの有効範囲の初期化 */
                cd.AllowFullOpen = true;
                /* カスタム色の作成ボタンを表示しない  */
                cd.FullOpen = false;
                /* 純色以外の色の選択が可能なように設定  */
                cd.AnyColor = true;
                /* 純色 のみ選択可能  */
                cd.SolidColorOnly = false;
                /*  ユーザー定義色を設定する */
                cd.CustomColors = new int[] { 0xfff8f0, 0xff9933 };
                cd.ShowHelp = false; /* ヘルプボタンを表示しない  */

                if (cd.ShowDialog() == DialogResult.OK){
                    // Only the alternate background changes; its text colour keeps following
                    // button_color through button_color_Click.
                    button_backcolorAlt.BackColor = cd.Color;
                }
                cd.Dispose();
            }
        }

        private void button_selectcolor_Click(object sender, EventArgs e)
        {
            if (check_bcolor.Checked == false){
                ColorDialog cd = new ColorDialog();
                /* 初期選択色を表示しておきたい色に設定 */
                cd.Color = button_selectcolor.ForeColor;
                /** カスタム色の作成ボタンの有効範囲の初期化 */
                cd.AllowFullOpen = true;
                /* カスタム色の作成ボタンを表示しない  */
                cd.FullOpen = false;
                /* 純色以外の色の選択が可能なように設定  */
                cd.AnyColor = true;
                /* 純色 のみ選択可能  */
                cd.SolidColorOnly = false;
                /*  ユーザー定義色を設定する */
                cd.CustomColors = new int[] { 0xfff8f0, 0xff9933 };
                cd.ShowHelp = false; /* ヘルプボタンを表示しない  */

                if (cd.ShowDialog() == DialogResult.OK){
                    button_selectcolor.ForeColor = cd.Color;
                    // Copies the selected-text colour onto the selected-background button so its
                    // preview shows the pair.
                    button_selectbackcolor.ForeColor = button_selectcolor.ForeColor;
                }
                cd.Dispose();
            }
        }

        private void button_selectbackcolor_Click(object sender, EventArgs e)
        {
            if (check_bcolor.Checked == false){
                ColorDialog cd = new ColorDialog();
                /* 初期選択色を表示しておきたい色に設定 */
                cd.Color = button_selectcolor.BackColor;
                /** カスタム色の作成ボタンの有効範囲の初期化 */
                cd.AllowFullOpen = true;
                /* カスタム色の作成ボタンを表示しない  */
                cd.FullOpen = false;
                /* 純色以外の色の選択が可能なように設定  */
                cd.AnyColor = true;
                /* 純色 のみ選択可能  */
                cd.SolidColorOnly = false;
                /*  ユーザー定義色を設定する */
                cd.CustomColors = new int[] { 0xfff8f0, 0xff9933 };
                cd.ShowHelp = false; /* ヘルプボタンを表示しない  */

                if (cd.ShowDialog() == DialogResult.OK){
                    // Both buttons get the colour, keeping the saved source and the preview the
                    // same.
                    button_selectcolor.BackColor = cd.Color;
                    button_selectbackcolor.BackColor = button_selectcolor.BackColor;
                }
                cd.Dispose();
            }
        }

        private void check_bcolor_CheckStateChanged(object sender, EventArgs e)
        {
            // Clearing the box leaves the current colours as they are; only checking it resets
            // them to the constructor's defaults.
            if (check_bcolor.Checked == true){
                button_color.ForeColor = Color.FromArgb(-16777216);             // 文字の色
                button_backcolor.BackColor = Color.FromArgb(-1);                // 背景色
                button_backcolorAlt.BackColor = Color.FromArgb(-984833);        // 背景色
                button_selectcolor.ForeColor = Color.FromArgb(-1);              // 選択色
                button_selectbackcolor.BackColor = Color.FromArgb(-13395457);   // 選択背景色
                // Same mirroring as in the constructor, so the values saved on close match the
                // defaults.
                button_color.BackColor = button_backcolor.BackColor;
                button_backcolor.ForeColor = button_color.ForeColor;
                button_backcolorAlt.ForeColor = button_color.ForeColor;
                button_selectcolor.BackColor = button_selectbackcolor.BackColor;
                button_selectbackcolor.ForeColor = button_selectcolor.ForeColor;
            }
        }

        private void envList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int index = -1;
            string path = string.Empty;
            try{
                // Uses the selected row, not the clicked cell, so it also works when
                // button_open_Click passes a null argument. With no selection the index access
                // throws and the catch shows the warning.
                index = this.envList.SelectedRows[0].Index;
                if (index >= 0){
                    path = this.envList[1, index].Value.ToString();
                    // Skips the two markers set by setEnvList and the empty string that two
                    // missing variables produce.
                    if (path != "未設定" && path != "不明" && path != string.Empty){
                        // Starting a folder path opens it in the shell; any failure, not only a
                        // missing folder, reaches the catch.
                        Process.Start(path);
                    }
                }
            }catch{
                // The same warning covers every exception raised in the try block.
                MessageBox.Show("フォルダが存在しません。",
                                 "のどかGuiEdit",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
            }
        }

        private void button_open_Click(object sender, EventArgs e)
        {
            // Reuses the double-click handler on the selected row; that handler never reads its
            // event argument.
            this.envList_CellContentDoubleClick(sender, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only for an explicit dispose, then lets the base form release
            // its controls.
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the event handlers. The constructor depends
        /// on envList, the checkboxes and the colour buttons all existing before it runs. buttonOK
        /// carries DialogResult.OK, which closes the form when it is shown as a dialog and so
        /// triggers FormSetting_FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.buttonOK = new System.Windows.Forms.Button();
            this.envList = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.checkBox_selectencode = new System.Windows.Forms.CheckBox();
            this.label_selectbackcolor = new System.Windows.Forms.Label();
            this.label_select = new System.Windows.Forms.Label();
            this.label_backcolor = new System.Windows.Forms.Label();
            this.check_bcolor = new System.Windows.Forms.CheckBox();
            this.button_selectbackcolor = new System.Windows.Forms.Button();
            this.button_selectcolor = new System.Windows.Forms.Button();
            this.button_backcolorAlt = new System.Windows.Forms.Button();
            this.text_fontstyle_reg = new System.Windows.Forms.TextBox();
            this.button_backcolor = new System.Windows.Forms.Button();
            this.text_fontstyle = new System.Windows.Forms.TextBox();
            this.label_fontstyle = new System.Windows.Forms.Label();
            this.text_fontsize = new System.Windows.Forms.TextBox();
            this.text_font = new System.Windows.Forms.TextBox();
            this.button_color = new System.Windows.Forms.Button();
            this.button_selectFont = new System.Windows.Forms.Button();
            this.checkBox_bold = new System.Windows.Forms.CheckBox();
            this.checkBox_fontsize = new System.Windows.Forms.CheckBox();
            this.checkBox_filename_caption = new System.Windows.Forms.CheckBox();
            this.label_fontcolor = new System.Windows.Forms.Label();
            this.checkBox_column = new System.Windows.Forms.CheckBox();
            this.checkBox_windowsize = new System.Windows.Forms.CheckBox();
            this.checkBox_position = new System.Windows.Forms.CheckBox();
            this.label_fontsize = new System.Windows.Forms.Label();
            this.label_font = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button_open = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.envList)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(491, 279);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(99, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // envList
            // 
            this.envList.AllowUserToAddRows = false;
            this.envList.AllowUserToDeleteRows = false;
            this.envList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.envList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.path});
            this.envList.Location = new System.Drawing.Point(15, 25);
            this.envList.Name = "envList";
            this.envList.ReadOnly = true;
            this.envList.RowTemplate.Height = 21;
            this.envList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.envList.Size = new System.Drawing.Size(543, 150);
            this.envList.TabIndex = 10;
            this.envList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.envList_CellContentDoubleClick);
            // 
            // name
            // 
            this.name.HeaderText = "環境変数";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // path
            // 
            this.path.HeaderText = "パス";
            this.path.Name = "path";
            this.path.ReadOnly = true;
            this.path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(10, 20);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(580, 254);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBox_selectencode);
            this.tabPage1.Controls.Add(this.label_selectbackcolor);
            this.tabPage1.Controls.Add(this.label_select);
            this.tabPage1.Controls.Add(this.label_backcolor);
            this.tabPage1.Controls.Add(this.check_bcolor);
            this.tabPage1.Controls.Add(this.button_selectbackcolor);
            this.tabPage1.Controls.Add(this.button_selectcolor);
            this.tabPage1.Controls.Add(this.button_backcolorAlt);
            this.tabPage1.Controls.Add(this.text_fontstyle_reg);
            this.tabPage1.Controls.Add(this.button_backcolor);
            this.tabPage1.Controls.Add(this.text_fontstyle);
            this.tabPage1.Controls.Add(this.label_fontstyle);
            this.tabPage1.Controls.Add(this.text_fontsize);
            this.tabPage1.Controls.Add(this.text_font);
            this.tabPage1.Controls.Add(this.button_color);
            this.tabPage1.Controls.Add(this.button_selectFont);
            this.tabPage1.Controls.Add(this.checkBox_bold);
            this.tabPage1.Controls.Add(this.checkBox_fontsize);
            this.tabPage1.Controls.Add(this.checkBox_filename_caption);
            this.tabPage1.Controls.Add(this.label_fontcolor);
            this.tabPage1.Controls.Add(this.checkBox_column);
            this.tabPage1.Controls.Add(this.checkBox_windowsize);
            this.tabPage1.Controls.Add(this.checkBox_position);
            this.tabPage1.Controls.Add(this.label_fontsize);
            this.tabPage1.Controls.Add(this.label_font);
            this.tabPage1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(572, 228);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "表示";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // checkBox_selectencode
            // 
            this.checkBox_selectencode.AutoSize = true;
            this.checkBox_selectencode.Location = new System.Drawing.Point(340, 93);
            this.checkBox_selectencode.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_selectencode.Name = "checkBox_selectencode";
            this.checkBox_selectencode.Size = new System.Drawing.Size(199, 17);
            this.checkBox_selectencode.TabIndex = 20;
            this.checkBox_selectencode.Text = "終了時に文字コード選択を覚える";
            this.checkBox_selectencode.UseVisualStyleBackColor = true;
            // 
            // label_selectbackcolor
            // 
            this.label_selectbackcolor.AutoSize = true;
            this.label_selectbackcolor.Location = new System.Drawing.Point(16, 196);
            this.label_selectbackcolor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_selectbackcolor.Name = "label_selectbackcolor";
            this.label_selectbackcolor.Size = new System.Drawing.Size(85, 13);
            this.label_selectbackcolor.TabIndex = 6;
            this.label_selectbackcolor.Text = "選択時背景色";
            // 
            // label_select
            // 
            this.label_select.AutoSize = true;
            this.label_select.Location = new System.Drawing.Point(16, 170);
            this.label_select.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_select.Name = "label_select";
            this.label_select.Size = new System.Drawing.Size(96, 13);
            this.label_select.TabIndex = 5;
            this.label_select.Text = "選択時文字の色";
            // 
            // label_backcolor
            // 
            this.label_backcolor.AutoSize = true;
            this.label_backcolor.Location = new System.Drawing.Point(16, 146);
            this.label_backcolor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_backcolor.Name = "label_backcolor";
            this.label_backcolor.Size = new System.Drawing.Size(46, 13);
            this.label_backcolor.TabIndex = 4;
            this.label_backcolor.Text = "背景色";
            // 
            // check_bcolor
            // 
            this.check_bcolor.AutoSize = true;
            this.check_bcolor.Location = new System.Drawing.Point(340, 144);
            this.check_bcolor.Name = "check_bcolor";
            this.check_bcolor.Size = new System.Drawing.Size(99, 17);
            this.check_bcolor.TabIndex = 22;
            this.check_bcolor.Text = "デフォルトの色";
            this.check_bcolor.UseVisualStyleBackColor = true;
            this.check_bcolor.CheckStateChanged += new System.EventHandler(this.check_bcolor_CheckStateChanged);
            // 
            // button_selectbackcolor
            // 
            this.button_selectbackcolor.Location = new System.Drawing.Point(118, 192);
            this.button_selectbackcolor.Name = "button_selectbackcolor";
            this.button_selectbackcolor.Size = new System.Drawing.Size(194, 20);
            this.button_selectbackcolor.TabIndex = 15;
            this.button_selectbackcolor.Text = "選択時 背景色";
            this.button_selectbackcolor.UseVisualStyleBackColor = true;
            this.button_selectbackcolor.Click += new System.EventHandler(this.button_selectbackcolor_Click);
            // 
            // button_selectcolor
            // 
            this.button_selectcolor.Location = new System.Drawing.Point(118, 166);
            this.button_selectcolor.Name = "button_selectcolor";
            this.button_selectcolor.Size = new System.Drawing.Size(194, 20);
            this.button_selectcolor.TabIndex = 14;
            this.button_selectcolor.Text = "選択時 文字の色";
            this.button_selectcolor.UseVisualStyleBackColor = true;
            this.button_selectcolor.Click += new System.EventHandler(this.button_selectcolor_Click);
            // 
            // button_backcolorAlt
            // 
            this.button_backcolorAlt.Location = new System.Drawing.Point(219, 142);
            this.button_backcolorAlt.Name = "button_backcolorAlt";
            this.button_backcolorAlt.Size = new System.Drawing.Size(93, 20);
            this.button_backcolorAlt.TabIndex = 13;
            this.button_backcolorAlt.Text = "奇数行背景色";
            this.button_backcolorAlt.UseVisualStyleBackColor = true;
            this.button_backcolorAlt.Click += new System.EventHandler(this.button_backcolorAlt_Click);
            // 
            // text_fontstyle_reg
            // 
            this.text_fontstyle_reg.Location = new System.Drawing.Point(325, 180);
            this.text_fontstyle_reg.Name = "text_fontstyle_reg";
            this.text_fontstyle_reg.ReadOnly = true;
            this.text_fontstyle_reg.Size = new System.Drawing.Size(133, 20);
            this.text_fontstyle_reg.TabIndex = 23;
            this.text_fontstyle_reg.Visible = false;
            // 
            // button_backcolor
            // 
            this.button_backcolor.Location = new System.Drawing.Point(118, 142);
            this.button_backcolor.Name = "button_backcolor";
            this.button_backcolor.Size = new System.Drawing.Size(93, 20);
            this.button_backcolor.TabIndex = 12;
            this.button_backcolor.Text = "背景色";
            this.button_backcolor.UseVisualStyleBackColor = true;
            this.button_backcolor.Click += new System.EventHandler(this.button_backcolor_Click);
            // 
            // text_fontstyle
            // 
            this.text_fontstyle.Location = new System.Drawing.Point(118, 53);
            this.text_fontstyle.Name = "text_fontstyle";
            this.text_fontstyle.ReadOnly = true;
            this.text_fontstyle.Size = new System.Drawing.Size(133, 20);
            this.text_fontstyle.TabIndex = 9;
            // 
            // label_fontstyle
            // 
            this.label_fontstyle.AutoSize = true;
            this.label_fontstyle.Location = new System.Drawing.Point(15, 57);
            this.label_fontstyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_fontstyle.Name = "label_fontstyle";
            this.label_fontstyle.Size = new System.Drawing.Size(83, 13);
            this.label_fontstyle.TabIndex = 1;
            this.label_fontstyle.Text = "フォントスタイル";
            // 
            // text_fontsize
            // 
            this.text_fontsize.Location = new System.Drawing.Point(118, 82);
            this.text_fontsize.Name = "text_fontsize";
            this.text_fontsize.ReadOnly = true;
            this.text_fontsize.Size = new System.Drawing.Size(133, 20);
            this.text_fontsize.TabIndex = 10;
            // 
            // text_font
            // 
            this.text_font.Location = new System.Drawing.Point(118, 18);
            this.text_font.Name = "text_font";
            this.text_font.ReadOnly = true;
            this.text_font.Size = new System.Drawing.Size(133, 20);
            this.text_font.TabIndex = 7;
            // 
            // button_color
            // 
            this.button_color.Location = new System.Drawing.Point(118, 118);
            this.button_color.Name = "button_color";
            this.button_color.Size = new System.Drawing.Size(194, 20);
            this.button_color.TabIndex = 11;
            this.button_color.Text = "文字の色";
            this.button_color.UseVisualStyleBackColor = true;
            this.button_color.Click += new System.EventHandler(this.button_color_Click);
            // 
            // button_selectFont
            // 
            this.button_selectFont.Location = new System.Drawing.Point(256, 16);
            this.button_selectFont.Margin = new System.Windows.Forms.Padding(2);
            this.button_selectFont.Name = "button_selectFont";
            this.button_selectFont.Size = new System.Drawing.Size(56, 20);
            this.button_selectFont.TabIndex = 8;
            this.button_selectFont.Text = "…";
            this.button_selectFont.UseVisualStyleBackColor = true;
            this.button_selectFont.Click += new System.EventHandler(this.button_selectFont_Click);
            // 
            // checkBox_bold
            // 
            this.checkBox_bold.AutoSize = true;
            this.checkBox_bold.Location = new System.Drawing.Point(450, 182);
            this.checkBox_bold.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_bold.Name = "checkBox_bold";
            this.checkBox_bold.Size = new System.Drawing.Size(128, 17);
            this.checkBox_bold.TabIndex = 24;
            this.checkBox_bold.Text = "予約語の強調表示";
            this.checkBox_bold.UseVisualStyleBackColor = true;
            this.checkBox_bold.Visible = false;
            // 
            // checkBox_fontsize
            // 
            this.checkBox_fontsize.AutoSize = true;
            this.checkBox_fontsize.Location = new System.Drawing.Point(340, 72);
            this.checkBox_fontsize.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_fontsize.Name = "checkBox_fontsize";
            this.checkBox_fontsize.Size = new System.Drawing.Size(186, 17);
            this.checkBox_fontsize.TabIndex = 19;
            this.checkBox_fontsize.Text = "終了時にフォントサイズを覚える";
            this.checkBox_fontsize.UseVisualStyleBackColor = true;
            // 
            // checkBox_filename_caption
            // 
            this.checkBox_filename_caption.AutoSize = true;
            this.checkBox_filename_caption.Location = new System.Drawing.Point(340, 121);
            this.checkBox_filename_caption.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_filename_caption.Name = "checkBox_filename_caption";
            this.checkBox_filename_caption.Size = new System.Drawing.Size(166, 17);
            this.checkBox_filename_caption.TabIndex = 21;
            this.checkBox_filename_caption.Text = "ファイル名を上にも表示する";
            this.checkBox_filename_caption.UseVisualStyleBackColor = true;
            // 
            // label_fontcolor
            // 
            this.label_fontcolor.AutoSize = true;
            this.label_fontcolor.Location = new System.Drawing.Point(16, 121);
            this.label_fontcolor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_fontcolor.Name = "label_fontcolor";
            this.label_fontcolor.Size = new System.Drawing.Size(57, 13);
            this.label_fontcolor.TabIndex = 3;
            this.label_fontcolor.Text = "文字の色";
            // 
            // checkBox_column
            // 
            this.checkBox_column.AutoSize = true;
            this.checkBox_column.Location = new System.Drawing.Point(340, 52);
            this.checkBox_column.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_column.Name = "checkBox_column";
            this.checkBox_column.Size = new System.Drawing.Size(178, 17);
            this.checkBox_column.TabIndex = 18;
            this.checkBox_column.Text = "終了時にカラムサイズを覚える";
            this.checkBox_column.UseVisualStyleBackColor = true;
            // 
            // checkBox_windowsize
            // 
            this.checkBox_windowsize.AutoSize = true;
            this.checkBox_windowsize.Location = new System.Drawing.Point(340, 34);
            this.checkBox_windowsize.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_windowsize.Name = "checkBox_windowsize";
            this.checkBox_windowsize.Size = new System.Drawing.Size(195, 17);
            this.checkBox_windowsize.TabIndex = 17;
            this.checkBox_windowsize.Text = "終了時にウィンドウサイズを覚える";
            this.checkBox_windowsize.UseVisualStyleBackColor = true;
            // 
            // checkBox_position
            // 
            this.checkBox_position.AutoSize = true;
            this.checkBox_position.Location = new System.Drawing.Point(340, 16);
            this.checkBox_position.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox_position.Name = "checkBox_position";
            this.checkBox_position.Size = new System.Drawing.Size(144, 17);
            this.checkBox_position.TabIndex = 16;
            this.checkBox_position.Text = "終了時に位置を覚える";
            this.checkBox_position.UseVisualStyleBackColor = true;
            // 
            // label_fontsize
            // 
            this.label_fontsize.AutoSize = true;
            this.label_fontsize.Location = new System.Drawing.Point(16, 86);
            this.label_fontsize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_fontsize.Name = "label_fontsize";
            this.label_fontsize.Size = new System.Drawing.Size(101, 13);
            this.label_fontsize.TabIndex = 2;
            this.label_fontsize.Text = "標準フォントサイズ";
            // 
            // label_font
            // 
            this.label_font.AutoSize = true;
            this.label_font.Location = new System.Drawing.Point(16, 22);
            this.label_font.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_font.Name = "label_font";
            this.label_font.Size = new System.Drawing.Size(44, 13);
            this.label_font.TabIndex = 0;
            this.label_font.Text = "フォント";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.button_open);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.envList);
            this.tabPage2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(572, 228);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "設定ファイル フォルダ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button_open
            // 
            this.button_open.Location = new System.Drawing.Point(421, 182);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(137, 23);
            this.button_open.TabIndex = 11;
            this.button_open.Text = "フォルダを開く";
            this.button_open.UseVisualStyleBackColor = true;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(421, 205);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(137, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "NODOKA環境変数設定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ホームディレクトリ検索順";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(303, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "設定ファイルは、ホームディレクトリ検索順に検索されます。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(360, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "なお、のどかの設定ダイアログにて、フルパスで指定されていた場合には";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 208);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(356, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "その設定ファイルが置かれたフォルダが一番最初の検索先となります。";
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 306);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSetting";
            this.Text = "設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSetting_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.envList)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
 }
}
