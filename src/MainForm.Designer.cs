using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DcwsSampleCalcArea
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// リソースを解放
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合 true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxInputFilePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxOutputFilePath = new System.Windows.Forms.TextBox();
            this.groupBoxCalcType = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelAreaRange = new System.Windows.Forms.Panel();
            this.labelAreaKind = new System.Windows.Forms.Label();
            this.numericUpDownAreaRange = new System.Windows.Forms.NumericUpDown();
            this.radioButtonDist = new System.Windows.Forms.RadioButton();
            this.radioButtonTime = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.panelAreaDirection = new System.Windows.Forms.Panel();
            this.radioButtonInflow = new System.Windows.Forms.RadioButton();
            this.radioButtonOutflow = new System.Windows.Forms.RadioButton();
            this.buttonSelectOutputFile = new System.Windows.Forms.Button();
            this.buttonSelectInputFile = new System.Windows.Forms.Button();
            this.buttonCalc = new System.Windows.Forms.Button();
            this.textBoxResults = new System.Windows.Forms.TextBox();
            this.groupBoxConnectionInfos = new System.Windows.Forms.GroupBox();
            this.buttonResetUrl = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxAdminServerUrl = new System.Windows.Forms.TextBox();
            this.textBoxUserId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonExit = new System.Windows.Forms.Button();
            this.labelCountDown = new System.Windows.Forms.Label();
            this.timerCalcWait = new System.Windows.Forms.Timer(this.components);
            this.linkLabelManual = new System.Windows.Forms.LinkLabel();
            this.groupBoxCalcType.SuspendLayout();
            this.panelAreaRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAreaRange)).BeginInit();
            this.panelAreaDirection.SuspendLayout();
            this.groupBoxConnectionInfos.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 333);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "計算結果:";
            // 
            // textBoxInputFilePath
            // 
            this.textBoxInputFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInputFilePath.Location = new System.Drawing.Point(6, 30);
            this.textBoxInputFilePath.Name = "textBoxInputFilePath";
            this.textBoxInputFilePath.Size = new System.Drawing.Size(388, 19);
            this.textBoxInputFilePath.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "入力ファイル:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "出力ファイル:";
            // 
            // textBoxOutputFilePath
            // 
            this.textBoxOutputFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOutputFilePath.Location = new System.Drawing.Point(6, 67);
            this.textBoxOutputFilePath.Name = "textBoxOutputFilePath";
            this.textBoxOutputFilePath.Size = new System.Drawing.Size(388, 19);
            this.textBoxOutputFilePath.TabIndex = 4;
            // 
            // groupBoxCalcType
            // 
            this.groupBoxCalcType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCalcType.Controls.Add(this.label8);
            this.groupBoxCalcType.Controls.Add(this.panelAreaRange);
            this.groupBoxCalcType.Controls.Add(this.label6);
            this.groupBoxCalcType.Controls.Add(this.panelAreaDirection);
            this.groupBoxCalcType.Controls.Add(this.buttonSelectOutputFile);
            this.groupBoxCalcType.Controls.Add(this.buttonSelectInputFile);
            this.groupBoxCalcType.Controls.Add(this.label2);
            this.groupBoxCalcType.Controls.Add(this.textBoxInputFilePath);
            this.groupBoxCalcType.Controls.Add(this.label3);
            this.groupBoxCalcType.Controls.Add(this.textBoxOutputFilePath);
            this.groupBoxCalcType.Location = new System.Drawing.Point(12, 149);
            this.groupBoxCalcType.Name = "groupBoxCalcType";
            this.groupBoxCalcType.Size = new System.Drawing.Size(481, 164);
            this.groupBoxCalcType.TabIndex = 1;
            this.groupBoxCalcType.TabStop = false;
            this.groupBoxCalcType.Text = "計算設定";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "計算範囲:";
            // 
            // panelAreaRange
            // 
            this.panelAreaRange.Controls.Add(this.labelAreaKind);
            this.panelAreaRange.Controls.Add(this.numericUpDownAreaRange);
            this.panelAreaRange.Controls.Add(this.radioButtonDist);
            this.panelAreaRange.Controls.Add(this.radioButtonTime);
            this.panelAreaRange.Location = new System.Drawing.Point(67, 122);
            this.panelAreaRange.Name = "panelAreaRange";
            this.panelAreaRange.Size = new System.Drawing.Size(269, 22);
            this.panelAreaRange.TabIndex = 8;
            // 
            // labelAreaKind
            // 
            this.labelAreaKind.AutoSize = true;
            this.labelAreaKind.Location = new System.Drawing.Point(219, 4);
            this.labelAreaKind.Name = "labelAreaKind";
            this.labelAreaKind.Size = new System.Drawing.Size(17, 12);
            this.labelAreaKind.TabIndex = 3;
            this.labelAreaKind.Text = "分";
            // 
            // numericUpDownAreaRange
            // 
            this.numericUpDownAreaRange.Location = new System.Drawing.Point(160, 2);
            this.numericUpDownAreaRange.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownAreaRange.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAreaRange.Name = "numericUpDownAreaRange";
            this.numericUpDownAreaRange.Size = new System.Drawing.Size(53, 19);
            this.numericUpDownAreaRange.TabIndex = 2;
            this.numericUpDownAreaRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownAreaRange.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownAreaRange.TextChanged += new System.EventHandler(this.numericUpDownAreaRange_TextChanged);
            // 
            // radioButtonDist
            // 
            this.radioButtonDist.AutoSize = true;
            this.radioButtonDist.Location = new System.Drawing.Point(80, 2);
            this.radioButtonDist.Name = "radioButtonDist";
            this.radioButtonDist.Size = new System.Drawing.Size(74, 16);
            this.radioButtonDist.TabIndex = 1;
            this.radioButtonDist.TabStop = true;
            this.radioButtonDist.Text = "距離（km）";
            this.radioButtonDist.UseVisualStyleBackColor = true;
            // 
            // radioButtonTime
            // 
            this.radioButtonTime.AutoSize = true;
            this.radioButtonTime.Checked = true;
            this.radioButtonTime.Location = new System.Drawing.Point(3, 2);
            this.radioButtonTime.Name = "radioButtonTime";
            this.radioButtonTime.Size = new System.Drawing.Size(71, 16);
            this.radioButtonTime.TabIndex = 0;
            this.radioButtonTime.TabStop = true;
            this.radioButtonTime.Text = "時間（分）";
            this.radioButtonTime.UseVisualStyleBackColor = true;
            this.radioButtonTime.CheckedChanged += new System.EventHandler(this.radioButtonTime_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "範囲方向:";
            // 
            // panelAreaDirection
            // 
            this.panelAreaDirection.Controls.Add(this.radioButtonInflow);
            this.panelAreaDirection.Controls.Add(this.radioButtonOutflow);
            this.panelAreaDirection.Location = new System.Drawing.Point(67, 94);
            this.panelAreaDirection.Name = "panelAreaDirection";
            this.panelAreaDirection.Size = new System.Drawing.Size(269, 22);
            this.panelAreaDirection.TabIndex = 6;
            // 
            // radioButtonInflow
            // 
            this.radioButtonInflow.AutoSize = true;
            this.radioButtonInflow.Location = new System.Drawing.Point(80, 2);
            this.radioButtonInflow.Name = "radioButtonInflow";
            this.radioButtonInflow.Size = new System.Drawing.Size(59, 16);
            this.radioButtonInflow.TabIndex = 1;
            this.radioButtonInflow.Text = "流入圏";
            this.radioButtonInflow.UseVisualStyleBackColor = true;
            // 
            // radioButtonOutflow
            // 
            this.radioButtonOutflow.AutoSize = true;
            this.radioButtonOutflow.Checked = true;
            this.radioButtonOutflow.Location = new System.Drawing.Point(3, 2);
            this.radioButtonOutflow.Name = "radioButtonOutflow";
            this.radioButtonOutflow.Size = new System.Drawing.Size(59, 16);
            this.radioButtonOutflow.TabIndex = 0;
            this.radioButtonOutflow.TabStop = true;
            this.radioButtonOutflow.Text = "到達圏";
            this.radioButtonOutflow.UseVisualStyleBackColor = true;
            // 
            // buttonSelectOutputFile
            // 
            this.buttonSelectOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectOutputFile.Location = new System.Drawing.Point(400, 65);
            this.buttonSelectOutputFile.Name = "buttonSelectOutputFile";
            this.buttonSelectOutputFile.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectOutputFile.TabIndex = 5;
            this.buttonSelectOutputFile.Text = "参照";
            this.buttonSelectOutputFile.UseVisualStyleBackColor = true;
            this.buttonSelectOutputFile.Click += new System.EventHandler(this.buttonSelectOutputFile_Click);
            // 
            // buttonSelectInputFile
            // 
            this.buttonSelectInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectInputFile.Location = new System.Drawing.Point(400, 28);
            this.buttonSelectInputFile.Name = "buttonSelectInputFile";
            this.buttonSelectInputFile.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectInputFile.TabIndex = 2;
            this.buttonSelectInputFile.Text = "参照";
            this.buttonSelectInputFile.UseVisualStyleBackColor = true;
            this.buttonSelectInputFile.Click += new System.EventHandler(this.buttonSelectInputFile_Click);
            // 
            // buttonCalc
            // 
            this.buttonCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCalc.Location = new System.Drawing.Point(418, 319);
            this.buttonCalc.Name = "buttonCalc";
            this.buttonCalc.Size = new System.Drawing.Size(75, 23);
            this.buttonCalc.TabIndex = 3;
            this.buttonCalc.Text = "計算";
            this.buttonCalc.UseVisualStyleBackColor = true;
            this.buttonCalc.Click += new System.EventHandler(this.buttonCalc_Click);
            // 
            // textBoxResults
            // 
            this.textBoxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxResults.Location = new System.Drawing.Point(12, 348);
            this.textBoxResults.Multiline = true;
            this.textBoxResults.Name = "textBoxResults";
            this.textBoxResults.ReadOnly = true;
            this.textBoxResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResults.Size = new System.Drawing.Size(481, 78);
            this.textBoxResults.TabIndex = 5;
            // 
            // groupBoxConnectionInfos
            // 
            this.groupBoxConnectionInfos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConnectionInfos.Controls.Add(this.buttonResetUrl);
            this.groupBoxConnectionInfos.Controls.Add(this.label4);
            this.groupBoxConnectionInfos.Controls.Add(this.label7);
            this.groupBoxConnectionInfos.Controls.Add(this.textBoxAdminServerUrl);
            this.groupBoxConnectionInfos.Controls.Add(this.textBoxUserId);
            this.groupBoxConnectionInfos.Controls.Add(this.label5);
            this.groupBoxConnectionInfos.Controls.Add(this.textBoxPassword);
            this.groupBoxConnectionInfos.Location = new System.Drawing.Point(12, 12);
            this.groupBoxConnectionInfos.Name = "groupBoxConnectionInfos";
            this.groupBoxConnectionInfos.Size = new System.Drawing.Size(481, 131);
            this.groupBoxConnectionInfos.TabIndex = 0;
            this.groupBoxConnectionInfos.TabStop = false;
            this.groupBoxConnectionInfos.Text = "接続情報";
            // 
            // buttonResetUrl
            // 
            this.buttonResetUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetUrl.Location = new System.Drawing.Point(400, 102);
            this.buttonResetUrl.Name = "buttonResetUrl";
            this.buttonResetUrl.Size = new System.Drawing.Size(75, 23);
            this.buttonResetUrl.TabIndex = 6;
            this.buttonResetUrl.Text = "既定値";
            this.buttonResetUrl.UseVisualStyleBackColor = true;
            this.buttonResetUrl.Click += new System.EventHandler(this.buttonResetUrl_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "ユーザーID:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "管理サーバーURL:";
            // 
            // textBoxAdminServerUrl
            // 
            this.textBoxAdminServerUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAdminServerUrl.Location = new System.Drawing.Point(6, 104);
            this.textBoxAdminServerUrl.Name = "textBoxAdminServerUrl";
            this.textBoxAdminServerUrl.Size = new System.Drawing.Size(388, 19);
            this.textBoxAdminServerUrl.TabIndex = 5;
            // 
            // textBoxUserId
            // 
            this.textBoxUserId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUserId.Location = new System.Drawing.Point(6, 30);
            this.textBoxUserId.Name = "textBoxUserId";
            this.textBoxUserId.Size = new System.Drawing.Size(388, 19);
            this.textBoxUserId.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "パスワード:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPassword.Location = new System.Drawing.Point(6, 67);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(388, 19);
            this.textBoxPassword.TabIndex = 3;
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.Location = new System.Drawing.Point(418, 432);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 7;
            this.buttonExit.Text = "終了";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // labelCountDown
            // 
            this.labelCountDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCountDown.AutoSize = true;
            this.labelCountDown.Location = new System.Drawing.Point(298, 324);
            this.labelCountDown.Name = "labelCountDown";
            this.labelCountDown.Size = new System.Drawing.Size(0, 12);
            this.labelCountDown.TabIndex = 2;
            // 
            // timerCalcWait
            // 
            this.timerCalcWait.Interval = 1000;
            this.timerCalcWait.Tick += new System.EventHandler(this.timerCalcWait_Tick);
            // 
            // linkLabelManual
            // 
            this.linkLabelManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelManual.AutoSize = true;
            this.linkLabelManual.Location = new System.Drawing.Point(10, 437);
            this.linkLabelManual.Name = "linkLabelManual";
            this.linkLabelManual.Size = new System.Drawing.Size(77, 12);
            this.linkLabelManual.TabIndex = 6;
            this.linkLabelManual.TabStop = true;
            this.linkLabelManual.Text = "マニュアルを開く";
            this.linkLabelManual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelManual_LinkClicked);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 461);
            this.Controls.Add(this.linkLabelManual);
            this.Controls.Add(this.labelCountDown);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.groupBoxConnectionInfos);
            this.Controls.Add(this.textBoxResults);
            this.Controls.Add(this.buttonCalc);
            this.Controls.Add(this.groupBoxCalcType);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(525, 500);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "距離計算サービス　到達圏計算／流入圏計算";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBoxCalcType.ResumeLayout(false);
            this.groupBoxCalcType.PerformLayout();
            this.panelAreaRange.ResumeLayout(false);
            this.panelAreaRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAreaRange)).EndInit();
            this.panelAreaDirection.ResumeLayout(false);
            this.panelAreaDirection.PerformLayout();
            this.groupBoxConnectionInfos.ResumeLayout(false);
            this.groupBoxConnectionInfos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox textBoxInputFilePath;
        private Label label2;
        private Label label3;
        private TextBox textBoxOutputFilePath;
        private GroupBox groupBoxCalcType;
        private Button buttonCalc;
        private TextBox textBoxResults;
        private GroupBox groupBoxConnectionInfos;
        private Label label4;
        private TextBox textBoxUserId;
        private Label label5;
        private TextBox textBoxPassword;
        private Button buttonResetUrl;
        private Label label7;
        private TextBox textBoxAdminServerUrl;
        private Button buttonExit;
        private Label labelCountDown;
        private Button buttonSelectOutputFile;
        private Button buttonSelectInputFile;
        private Timer timerCalcWait;
        private LinkLabel linkLabelManual;
        private Label label8;
        private Panel panelAreaRange;
        private Label labelAreaKind;
        private NumericUpDown numericUpDownAreaRange;
        private RadioButton radioButtonDist;
        private RadioButton radioButtonTime;
        private Label label6;
        private Panel panelAreaDirection;
        private RadioButton radioButtonInflow;
        private RadioButton radioButtonOutflow;
    }
}
