namespace SitemapCreator
{
  partial class frmRegister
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
      this.lProductKey = new System.Windows.Forms.Label();
      this.txtProductKey = new System.Windows.Forms.TextBox();
      this.btnRegister = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lProductKey
      // 
      this.lProductKey.AutoSize = true;
      this.lProductKey.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.lProductKey.Location = new System.Drawing.Point(12, 15);
      this.lProductKey.Name = "lProductKey";
      this.lProductKey.Size = new System.Drawing.Size(104, 16);
      this.lProductKey.TabIndex = 0;
      this.lProductKey.Text = "プロダクトキー：";
      // 
      // txtProductKey
      // 
      this.txtProductKey.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txtProductKey.Location = new System.Drawing.Point(122, 12);
      this.txtProductKey.Name = "txtProductKey";
      this.txtProductKey.Size = new System.Drawing.Size(300, 23);
      this.txtProductKey.TabIndex = 1;
      // 
      // btnRegister
      // 
      this.btnRegister.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnRegister.Location = new System.Drawing.Point(196, 50);
      this.btnRegister.Name = "btnRegister";
      this.btnRegister.Size = new System.Drawing.Size(110, 36);
      this.btnRegister.TabIndex = 2;
      this.btnRegister.Text = "登録";
      this.btnRegister.UseVisualStyleBackColor = true;
      this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnCancel.Location = new System.Drawing.Point(312, 50);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(110, 36);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "キャンセル";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // frmRegister
      // 
      this.AcceptButton = this.btnRegister;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(434, 98);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnRegister);
      this.Controls.Add(this.txtProductKey);
      this.Controls.Add(this.lProductKey);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmRegister";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "製品登録";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lProductKey;
    private System.Windows.Forms.TextBox txtProductKey;
    private System.Windows.Forms.Button btnRegister;
    private System.Windows.Forms.Button btnCancel;
  }
}
