namespace SitemapCreator
{
  partial class frmVersionInfo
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
      this.lAppName = new System.Windows.Forms.Label();
      this.lVersion = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lAppName
      // 
      this.lAppName.AutoSize = true;
      this.lAppName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lAppName.Location = new System.Drawing.Point(20, 20);
      this.lAppName.Name = "lAppName";
      this.lAppName.Size = new System.Drawing.Size(120, 16);
      this.lAppName.TabIndex = 0;
      this.lAppName.Text = "アプリケーション名";
      // 
      // lVersion
      // 
      this.lVersion.AutoSize = true;
      this.lVersion.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lVersion.Location = new System.Drawing.Point(20, 48);
      this.lVersion.Name = "lVersion";
      this.lVersion.Size = new System.Drawing.Size(72, 16);
      this.lVersion.TabIndex = 1;
      this.lVersion.Text = "バージョン";
      // 
      // btnOK
      // 
      this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnOK.Location = new System.Drawing.Point(162, 80);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(110, 36);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // frmVersionInfo
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 128);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lVersion);
      this.Controls.Add(this.lAppName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmVersionInfo";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "バージョン情報";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lAppName;
    private System.Windows.Forms.Label lVersion;
    private System.Windows.Forms.Button btnOK;
  }
}
