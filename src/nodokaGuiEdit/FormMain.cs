/*
 * Runs the main window, a read-only grid of configuration lines with caption, left and right
 * columns that only commandWizard fills. Each handler writes the line to edit into the static
 * Global_Val fields and opens the wizard modally. After the wizard closes, the handler reads
 * commandWizard.Global_Val for its status and the finished line, then adds a row for a new line or
 * overwrites the clicked row. The 設定 button opens FormSetting modally and passes no data either
 * way.
 */
using System;
using System.Windows.Forms;

namespace nodokaGuiEdit{
    /// <summary>
    /// メイン　ウィンドウのソース
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// The line handed to commandWizard; it reads these while it opens.
        /// </summary>
        public class Global_Val
        {
            public static bool wizardModeNew;       // 新規作成ならtrue
            public static string caption;           // キーマップの説明
            public static string LeftString;        // 左側の文字列
            public static string RightString;       // 右側の文字列
            public static bool addMode;             // 追加モード
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView lineList;
        private System.Windows.Forms.DataGridViewTextBoxColumn caption;
        private System.Windows.Forms.DataGridViewTextBoxColumn leftString;
        private System.Windows.Forms.DataGridViewTextBoxColumn rightString;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonSetting;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コマンドWizardを開く。OKで閉じたときだけ true を返す。
        /// </summary>
        private bool openWizard(int commandNumber)
        {
            // The result is a static field, so it can still be read after the wizard instance is
            // disposed; the DialogResult from ShowDialog is not consulted.
            commandWizard wizard = new commandWizard(commandNumber);
            wizard.formMain = this;
            wizard.ShowDialog();
            wizard.Dispose();
            return commandWizard.Global_Val.status;
        }

        /// <summary>
        /// 行の追加
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Empty strings, not the last row's text, are handed over so a new line starts blank;
            // addMode is left as it was.
            Global_Val.wizardModeNew = true;
            Global_Val.caption = string.Empty;
            Global_Val.LeftString = string.Empty;
            Global_Val.RightString = string.Empty;
            if (openWizard(0)){
                this.lineList.Rows.Add(commandWizard.Global_Val.caption,
                                       commandWizard.Global_Val.leftString,
                                       commandWizard.Global_Val.rightString);
            }
        }

        /// <summary>
        /// 行の編集。左側の最初の語(def option などは二語)からコマンド番号を決める。
        /// </summary>
        private void lineList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header row reports RowIndex -1, and there is no row to
            // edit.
            if (e.RowIndex < 0){
                return;
            }
            DataGridViewRow row = this.lineList.Rows[e.RowIndex];
            Global_Val.wizardModeNew = false;
            // Cells 0, 1 and 2 hold caption, left and right, the column order set in
            // InitializeComponent.
            Global_Val.caption = (string)row.Cells[0].Value;
            Global_Val.LeftString = (string)row.Cells[1].Value;
            Global_Val.RightString = (string)row.Cells[2].Value;

            // A space is appended on both sides so only a whole first word matches: "keyboard "
            // does not start with "key ", but "key S-A " does. The first match in mode_list order
            // wins, and a null or empty left side becomes " ".
            int commandNumber = Array.FindIndex(commandWizard.mode_list,
                                    mode => (Global_Val.LeftString + " ").StartsWith(mode + " "));
            if (commandNumber < 0){
                commandNumber = 7;              // その他一般
            }
            if (openWizard(commandNumber)){
                row.SetValues(commandWizard.Global_Val.caption,
                              commandWizard.Global_Val.leftString,
                              commandWizard.Global_Val.rightString);
            }
        }

        /// <summary>
        /// 設定
        /// </summary>
        private void buttonSetting_Click(object sender, EventArgs e)
        {
            FormSetting fs = new FormSetting();
            fs.ShowDialog();
            fs.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lineList = new System.Windows.Forms.DataGridView();
            this.caption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.leftString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.lineList)).BeginInit();
            this.SuspendLayout();
            // 
            // lineList
            // 
            this.lineList.AllowUserToAddRows = false;
            this.lineList.AllowUserToDeleteRows = false;
            this.lineList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.lineList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lineList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.caption,
            this.leftString,
            this.rightString});
            this.lineList.Location = new System.Drawing.Point(12, 12);
            this.lineList.MultiSelect = false;
            this.lineList.Name = "lineList";
            this.lineList.ReadOnly = true;
            this.lineList.RowTemplate.Height = 21;
            this.lineList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lineList.Size = new System.Drawing.Size(600, 300);
            this.lineList.TabIndex = 0;
            this.lineList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lineList_CellDoubleClick);
            // 
            // caption
            // 
            this.caption.HeaderText = "説明";
            this.caption.Name = "caption";
            this.caption.ReadOnly = true;
            this.caption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // leftString
            // 
            this.leftString.HeaderText = "左側";
            this.leftString.Name = "leftString";
            this.leftString.ReadOnly = true;
            this.leftString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // rightString
            // 
            this.rightString.HeaderText = "右側";
            this.rightString.Name = "rightString";
            this.rightString.ReadOnly = true;
            this.rightString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(456, 320);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "追加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonSetting
            // 
            this.buttonSetting.Location = new System.Drawing.Point(537, 320);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(75, 23);
            this.buttonSetting.TabIndex = 2;
            this.buttonSetting.Text = "設定";
            this.buttonSetting.UseVisualStyleBackColor = true;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 355);
            this.Controls.Add(this.lineList);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonSetting);
            this.Name = "FormMain";
            this.Text = "のどかGuiEdit";
            ((System.ComponentModel.ISupportInitialize)(this.lineList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
