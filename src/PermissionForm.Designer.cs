namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    partial class PermissionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.yetkilika = new System.Windows.Forms.TextBox();
            this.yetkilipw = new System.Windows.Forms.TextBox();
            this.onayla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Yetkili Kullanıcı Adı";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Şifre";
            // 
            // yetkilika
            // 
            this.yetkilika.Location = new System.Drawing.Point(130, 12);
            this.yetkilika.Name = "yetkilika";
            this.yetkilika.Size = new System.Drawing.Size(150, 20);
            this.yetkilika.TabIndex = 1;
            // 
            // yetkilipw
            // 
            this.yetkilipw.Location = new System.Drawing.Point(130, 42);
            this.yetkilipw.Name = "yetkilipw";
            this.yetkilipw.PasswordChar = '*';
            this.yetkilipw.Size = new System.Drawing.Size(150, 20);
            this.yetkilipw.TabIndex = 3;
            // 
            // onayla
            // 
            this.onayla.Location = new System.Drawing.Point(130, 75);
            this.onayla.Name = "onayla";
            this.onayla.Size = new System.Drawing.Size(150, 30);
            this.onayla.TabIndex = 4;
            this.onayla.Text = "Onayla";
            this.onayla.UseVisualStyleBackColor = true;
            this.onayla.Click += new System.EventHandler(this.onayla_Click);
            // 
            // PermissionForm
            // 
            this.AcceptButton = this.onayla;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 117);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.yetkilika);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.yetkilipw);
            this.Controls.Add(this.onayla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PermissionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Yetkili Onayı";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox yetkilika;
        private System.Windows.Forms.TextBox yetkilipw;
        private System.Windows.Forms.Button onayla;
    }
}
