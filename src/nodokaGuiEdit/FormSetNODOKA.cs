/*
 * Asks for one folder path in a fixed dialog and copies the text box into the static
 * Global_Val.envString only on OK or Enter, so the caller can read it after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace nodokaGuiEdit{
    /// <summary>
    /// NODOKA環境変数に設定するフォルダの入力 ウィンドウのソース
    /// </summary>
    public class FormSetNODOKA : Form
    {
        /// <summary>
        /// FormSetting reads the folder from here after OK.
        /// </summary>
        public class Global_Val
        {
            public static string envString;     // NODOKA環境変数に設定するフォルダ
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_folder;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        public FormSetNODOKA()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Cancel never reaches here, so envString keeps its earlier value; a caller has to
            // check the dialog result before reading it.
            Global_Val.envString = textBox_folder.Text;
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_folder = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "フォルダ";
            // 
            // textBox_folder
            // 
            this.textBox_folder.Location = new System.Drawing.Point(70, 12);
            this.textBox_folder.Name = "textBox_folder";
            this.textBox_folder.Size = new System.Drawing.Size(300, 19);
            this.textBox_folder.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(214, 45);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(295, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSetNODOKA
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 80);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_folder);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetNODOKA";
            this.Text = "NODOKA環境変数設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
