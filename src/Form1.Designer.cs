namespace SitemapCreator
{
  partial class Form1
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.panel1 = new System.Windows.Forms.Panel();
      this.ckbWriteIfError = new System.Windows.Forms.CheckBox();
      this.ckbVideoSitemap = new System.Windows.Forms.CheckBox();
      this.ckbImageSitemap = new System.Windows.Forms.CheckBox();
      this.cmbFor = new System.Windows.Forms.ComboBox();
      this.lblFor = new System.Windows.Forms.Label();
      this.grpPriority = new System.Windows.Forms.GroupBox();
      this.rbUsePriority = new System.Windows.Forms.RadioButton();
      this.rbNoPriority = new System.Windows.Forms.RadioButton();
      this.grpLastModify = new System.Windows.Forms.GroupBox();
      this.txtLastModify = new System.Windows.Forms.TextBox();
      this.rbInput = new System.Windows.Forms.RadioButton();
      this.rbServerResponse = new System.Windows.Forms.RadioButton();
      this.rbNoUse = new System.Windows.Forms.RadioButton();
      this.cmbChangeFrequency = new System.Windows.Forms.ComboBox();
      this.lChangeFrequency = new System.Windows.Forms.Label();
      this.txtURL = new System.Windows.Forms.TextBox();
      this.lURL = new System.Windows.Forms.Label();
      this.btnCreate = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnInfo = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.lPassedTime = new System.Windows.Forms.Label();
      this.lTitlePassedTime = new System.Windows.Forms.Label();
      this.lFileNum = new System.Windows.Forms.Label();
      this.lAccess = new System.Windows.Forms.Label();
      this.lTitleFileNum = new System.Windows.Forms.Label();
      this.lTitleAccess = new System.Windows.Forms.Label();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.btnCancel = new System.Windows.Forms.Button();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colStatusCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colURL = new System.Windows.Forms.DataGridViewLinkColumn();
      this.colPage = new System.Windows.Forms.DataGridViewLinkColumn();
      this.panel1.SuspendLayout();
      this.grpPriority.SuspendLayout();
      this.grpLastModify.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.Controls.Add(this.ckbWriteIfError);
      this.panel1.Controls.Add(this.ckbVideoSitemap);
      this.panel1.Controls.Add(this.ckbImageSitemap);
      this.panel1.Controls.Add(this.cmbFor);
      this.panel1.Controls.Add(this.lblFor);
      this.panel1.Controls.Add(this.grpPriority);
      this.panel1.Controls.Add(this.grpLastModify);
      this.panel1.Controls.Add(this.cmbChangeFrequency);
      this.panel1.Controls.Add(this.lChangeFrequency);
      this.panel1.Controls.Add(this.txtURL);
      this.panel1.Controls.Add(this.lURL);
      this.panel1.Location = new System.Drawing.Point(12, 12);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(727, 259);
      this.panel1.TabIndex = 0;
      // 
      // ckbWriteIfError
      // 
      this.ckbWriteIfError.AutoSize = true;
      this.ckbWriteIfError.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ckbWriteIfError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      this.ckbWriteIfError.Location = new System.Drawing.Point(306, 227);
      this.ckbWriteIfError.Name = "ckbWriteIfError";
      this.ckbWriteIfError.Size = new System.Drawing.Size(352, 20);
      this.ckbWriteIfError.TabIndex = 9;
      this.ckbWriteIfError.Text = "画像と動画はエラーがあってもサイトマップに書き出す";
      this.ckbWriteIfError.UseVisualStyleBackColor = true;
      // 
      // ckbVideoSitemap
      // 
      this.ckbVideoSitemap.AutoSize = true;
      this.ckbVideoSitemap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ckbVideoSitemap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
      this.ckbVideoSitemap.Location = new System.Drawing.Point(306, 200);
      this.ckbVideoSitemap.Name = "ckbVideoSitemap";
      this.ckbVideoSitemap.Size = new System.Drawing.Size(214, 20);
      this.ckbVideoSitemap.TabIndex = 8;
      this.ckbVideoSitemap.Text = "動画用サイトマップも作成する";
      this.ckbVideoSitemap.UseVisualStyleBackColor = true;
      // 
      // ckbImageSitemap
      // 
      this.ckbImageSitemap.AutoSize = true;
      this.ckbImageSitemap.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ckbImageSitemap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.ckbImageSitemap.Location = new System.Drawing.Point(306, 173);
      this.ckbImageSitemap.Name = "ckbImageSitemap";
      this.ckbImageSitemap.Size = new System.Drawing.Size(214, 20);
      this.ckbImageSitemap.TabIndex = 7;
      this.ckbImageSitemap.Text = "画像用サイトマップも作成する";
      this.ckbImageSitemap.UseVisualStyleBackColor = true;
      // 
      // cmbFor
      // 
      this.cmbFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbFor.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.cmbFor.FormattingEnabled = true;
      this.cmbFor.Location = new System.Drawing.Point(62, 40);
      this.cmbFor.Name = "cmbFor";
      this.cmbFor.Size = new System.Drawing.Size(121, 24);
      this.cmbFor.TabIndex = 2;
      // 
      // lblFor
      // 
      this.lblFor.AutoSize = true;
      this.lblFor.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lblFor.Location = new System.Drawing.Point(16, 45);
      this.lblFor.Name = "lblFor";
      this.lblFor.Size = new System.Drawing.Size(40, 16);
      this.lblFor.TabIndex = 6;
      this.lblFor.Text = "用途";
      // 
      // grpPriority
      // 
      this.grpPriority.Controls.Add(this.rbUsePriority);
      this.grpPriority.Controls.Add(this.rbNoPriority);
      this.grpPriority.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.grpPriority.Location = new System.Drawing.Point(306, 90);
      this.grpPriority.Name = "grpPriority";
      this.grpPriority.Size = new System.Drawing.Size(200, 79);
      this.grpPriority.TabIndex = 5;
      this.grpPriority.TabStop = false;
      this.grpPriority.Text = "プライオリティ";
      // 
      // rbUsePriority
      // 
      this.rbUsePriority.AutoSize = true;
      this.rbUsePriority.Location = new System.Drawing.Point(16, 51);
      this.rbUsePriority.Name = "rbUsePriority";
      this.rbUsePriority.Size = new System.Drawing.Size(90, 20);
      this.rbUsePriority.TabIndex = 1;
      this.rbUsePriority.Text = "自動計算";
      this.rbUsePriority.UseVisualStyleBackColor = true;
      // 
      // rbNoPriority
      // 
      this.rbNoPriority.AutoSize = true;
      this.rbNoPriority.Checked = true;
      this.rbNoPriority.Location = new System.Drawing.Point(16, 22);
      this.rbNoPriority.Name = "rbNoPriority";
      this.rbNoPriority.Size = new System.Drawing.Size(97, 20);
      this.rbNoPriority.TabIndex = 0;
      this.rbNoPriority.TabStop = true;
      this.rbNoPriority.Text = "使用しない";
      this.rbNoPriority.UseVisualStyleBackColor = true;
      // 
      // grpLastModify
      // 
      this.grpLastModify.Controls.Add(this.txtLastModify);
      this.grpLastModify.Controls.Add(this.rbInput);
      this.grpLastModify.Controls.Add(this.rbServerResponse);
      this.grpLastModify.Controls.Add(this.rbNoUse);
      this.grpLastModify.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.grpLastModify.Location = new System.Drawing.Point(19, 90);
      this.grpLastModify.Name = "grpLastModify";
      this.grpLastModify.Size = new System.Drawing.Size(241, 142);
      this.grpLastModify.TabIndex = 4;
      this.grpLastModify.TabStop = false;
      this.grpLastModify.Text = "最終更新日の扱い";
      // 
      // txtLastModify
      // 
      this.txtLastModify.Location = new System.Drawing.Point(16, 101);
      this.txtLastModify.Name = "txtLastModify";
      this.txtLastModify.Size = new System.Drawing.Size(175, 23);
      this.txtLastModify.TabIndex = 3;
      // 
      // rbInput
      // 
      this.rbInput.AutoSize = true;
      this.rbInput.Location = new System.Drawing.Point(16, 75);
      this.rbInput.Name = "rbInput";
      this.rbInput.Size = new System.Drawing.Size(84, 20);
      this.rbInput.TabIndex = 2;
      this.rbInput.Text = "指定する";
      this.rbInput.UseVisualStyleBackColor = true;
      // 
      // rbServerResponse
      // 
      this.rbServerResponse.AutoSize = true;
      this.rbServerResponse.Checked = true;
      this.rbServerResponse.Location = new System.Drawing.Point(16, 48);
      this.rbServerResponse.Name = "rbServerResponse";
      this.rbServerResponse.Size = new System.Drawing.Size(184, 20);
      this.rbServerResponse.TabIndex = 1;
      this.rbServerResponse.TabStop = true;
      this.rbServerResponse.Text = "サーバーレスポンスを使用";
      this.rbServerResponse.UseVisualStyleBackColor = true;
      // 
      // rbNoUse
      // 
      this.rbNoUse.AutoSize = true;
      this.rbNoUse.Location = new System.Drawing.Point(16, 22);
      this.rbNoUse.Name = "rbNoUse";
      this.rbNoUse.Size = new System.Drawing.Size(97, 20);
      this.rbNoUse.TabIndex = 0;
      this.rbNoUse.Text = "使用しない";
      this.rbNoUse.UseVisualStyleBackColor = true;
      // 
      // cmbChangeFrequency
      // 
      this.cmbChangeFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbChangeFrequency.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.cmbChangeFrequency.FormattingEnabled = true;
      this.cmbChangeFrequency.Location = new System.Drawing.Point(376, 40);
      this.cmbChangeFrequency.Name = "cmbChangeFrequency";
      this.cmbChangeFrequency.Size = new System.Drawing.Size(146, 24);
      this.cmbChangeFrequency.TabIndex = 3;
      // 
      // lChangeFrequency
      // 
      this.lChangeFrequency.AutoSize = true;
      this.lChangeFrequency.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lChangeFrequency.Location = new System.Drawing.Point(303, 45);
      this.lChangeFrequency.Name = "lChangeFrequency";
      this.lChangeFrequency.Size = new System.Drawing.Size(72, 16);
      this.lChangeFrequency.TabIndex = 2;
      this.lChangeFrequency.Text = "変更頻度";
      // 
      // txtURL
      // 
      this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtURL.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txtURL.Location = new System.Drawing.Point(89, 9);
      this.txtURL.Name = "txtURL";
      this.txtURL.Size = new System.Drawing.Size(635, 23);
      this.txtURL.TabIndex = 1;
      this.txtURL.Text = "https://";
      // 
      // lURL
      // 
      this.lURL.AutoSize = true;
      this.lURL.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lURL.Location = new System.Drawing.Point(13, 9);
      this.lURL.Name = "lURL";
      this.lURL.Size = new System.Drawing.Size(40, 16);
      this.lURL.TabIndex = 0;
      this.lURL.Text = "URL:";
      // 
      // btnCreate
      // 
      this.btnCreate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnCreate.Location = new System.Drawing.Point(12, 354);
      this.btnCreate.Name = "btnCreate";
      this.btnCreate.Size = new System.Drawing.Size(140, 46);
      this.btnCreate.TabIndex = 1;
      this.btnCreate.Text = "サイトマップ作成";
      this.btnCreate.UseVisualStyleBackColor = true;
      this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
      // 
      // btnClose
      // 
      this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnClose.Location = new System.Drawing.Point(424, 354);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(110, 46);
      this.btnClose.TabIndex = 2;
      this.btnClose.Text = "閉じる";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnInfo
      // 
      this.btnInfo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnInfo.Location = new System.Drawing.Point(304, 354);
      this.btnInfo.Name = "btnInfo";
      this.btnInfo.Size = new System.Drawing.Size(110, 46);
      this.btnInfo.TabIndex = 3;
      this.btnInfo.Text = "バージョン情報";
      this.btnInfo.UseVisualStyleBackColor = true;
      this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
      // 
      // panel2
      // 
      this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel2.Controls.Add(this.lPassedTime);
      this.panel2.Controls.Add(this.lTitlePassedTime);
      this.panel2.Controls.Add(this.lFileNum);
      this.panel2.Controls.Add(this.lAccess);
      this.panel2.Controls.Add(this.lTitleFileNum);
      this.panel2.Controls.Add(this.lTitleAccess);
      this.panel2.Location = new System.Drawing.Point(13, 278);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(726, 70);
      this.panel2.TabIndex = 4;
      // 
      // lPassedTime
      // 
      this.lPassedTime.AutoSize = true;
      this.lPassedTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lPassedTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.lPassedTime.Location = new System.Drawing.Point(346, 43);
      this.lPassedTime.Name = "lPassedTime";
      this.lPassedTime.Size = new System.Drawing.Size(72, 16);
      this.lPassedTime.TabIndex = 5;
      this.lPassedTime.Text = "経過時間";
      // 
      // lTitlePassedTime
      // 
      this.lTitlePassedTime.AutoSize = true;
      this.lTitlePassedTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lTitlePassedTime.Location = new System.Drawing.Point(267, 43);
      this.lTitlePassedTime.Name = "lTitlePassedTime";
      this.lTitlePassedTime.Size = new System.Drawing.Size(80, 16);
      this.lTitlePassedTime.TabIndex = 4;
      this.lTitlePassedTime.Text = "経過時間：";
      // 
      // lFileNum
      // 
      this.lFileNum.AutoSize = true;
      this.lFileNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lFileNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.lFileNum.Location = new System.Drawing.Point(85, 43);
      this.lFileNum.Name = "lFileNum";
      this.lFileNum.Size = new System.Drawing.Size(69, 16);
      this.lFileNum.TabIndex = 3;
      this.lFileNum.Text = "ファイル数";
      // 
      // lAccess
      // 
      this.lAccess.AutoSize = true;
      this.lAccess.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lAccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.lAccess.Location = new System.Drawing.Point(85, 12);
      this.lAccess.Name = "lAccess";
      this.lAccess.Size = new System.Drawing.Size(82, 16);
      this.lAccess.TabIndex = 2;
      this.lAccess.Text = "現在のURL";
      // 
      // lTitleFileNum
      // 
      this.lTitleFileNum.AutoSize = true;
      this.lTitleFileNum.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lTitleFileNum.Location = new System.Drawing.Point(3, 43);
      this.lTitleFileNum.Name = "lTitleFileNum";
      this.lTitleFileNum.Size = new System.Drawing.Size(77, 16);
      this.lTitleFileNum.TabIndex = 1;
      this.lTitleFileNum.Text = "ファイル数：";
      // 
      // lTitleAccess
      // 
      this.lTitleAccess.AutoSize = true;
      this.lTitleAccess.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lTitleAccess.Location = new System.Drawing.Point(31, 12);
      this.lTitleAccess.Name = "lTitleAccess";
      this.lTitleAccess.Size = new System.Drawing.Size(48, 16);
      this.lTitleAccess.TabIndex = 0;
      this.lTitleAccess.Text = "現在：";
      // 
      // timer1
      // 
      this.timer1.Interval = 2000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Enabled = false;
      this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnCancel.Location = new System.Drawing.Point(158, 354);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(140, 46);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "キャンセル";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResult,
            this.colStatusCode,
            this.colURL,
            this.colPage});
      this.dataGridView1.Location = new System.Drawing.Point(13, 418);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowTemplate.Height = 21;
      this.dataGridView1.Size = new System.Drawing.Size(723, 216);
      this.dataGridView1.TabIndex = 6;
      this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
      // 
      // colResult
      // 
      this.colResult.DataPropertyName = "result";
      this.colResult.HeaderText = "結果";
      this.colResult.Name = "colResult";
      this.colResult.ReadOnly = true;
      this.colResult.Width = 40;
      // 
      // colStatusCode
      // 
      this.colStatusCode.DataPropertyName = "statusCode";
      this.colStatusCode.HeaderText = "statusCode";
      this.colStatusCode.Name = "colStatusCode";
      this.colStatusCode.ReadOnly = true;
      this.colStatusCode.Width = 40;
      // 
      // colURL
      // 
      this.colURL.DataPropertyName = "URL";
      this.colURL.HeaderText = "URL";
      this.colURL.Name = "colURL";
      this.colURL.ReadOnly = true;
      this.colURL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // colPage
      // 
      this.colPage.DataPropertyName = "Page";
      this.colPage.HeaderText = "ページ";
      this.colPage.Name = "colPage";
      this.colPage.ReadOnly = true;
      this.colPage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      // 
      // Form1
      // 
      this.AcceptButton = this.btnCreate;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(750, 646);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.btnInfo);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnCreate);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Form1";
      this.Text = "SitemapCreator";
      this.Load += new System.EventHandler(this.Form1_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.grpPriority.ResumeLayout(false);
      this.grpPriority.PerformLayout();
      this.grpLastModify.ResumeLayout(false);
      this.grpLastModify.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.GroupBox grpLastModify;
    private System.Windows.Forms.RadioButton rbNoUse;
    private System.Windows.Forms.ComboBox cmbChangeFrequency;
    private System.Windows.Forms.Label lChangeFrequency;
    private System.Windows.Forms.TextBox txtURL;
    private System.Windows.Forms.Label lURL;
    private System.Windows.Forms.TextBox txtLastModify;
    private System.Windows.Forms.RadioButton rbInput;
    private System.Windows.Forms.RadioButton rbServerResponse;
    private System.Windows.Forms.GroupBox grpPriority;
    private System.Windows.Forms.RadioButton rbUsePriority;
    private System.Windows.Forms.RadioButton rbNoPriority;
    private System.Windows.Forms.Button btnCreate;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Button btnInfo;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label lTitleFileNum;
    private System.Windows.Forms.Label lTitleAccess;
    private System.Windows.Forms.Label lFileNum;
    private System.Windows.Forms.Label lAccess;
    private System.Windows.Forms.Label lTitlePassedTime;
    private System.Windows.Forms.Label lPassedTime;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label lblFor;
    private System.Windows.Forms.ComboBox cmbFor;
    private System.Windows.Forms.CheckBox ckbImageSitemap;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.CheckBox ckbVideoSitemap;
    private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
    private System.Windows.Forms.DataGridViewTextBoxColumn colStatusCode;
    private System.Windows.Forms.DataGridViewLinkColumn colURL;
    private System.Windows.Forms.DataGridViewLinkColumn colPage;
    private System.Windows.Forms.CheckBox ckbWriteIfError;
  }
}
