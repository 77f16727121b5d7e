namespace VeltaFen._2_MirotecGlassProgram.Forms
{
    partial class AnaForm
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
            this.kesimButton = new System.Windows.Forms.Button();
            this.rodajButton = new System.Windows.Forms.Button();
            this.serigrafiButton = new System.Windows.Forms.Button();
            this.pvbButton = new System.Windows.Forms.Button();
            this.lamineFirinButton = new System.Windows.Forms.Button();
            this.otoklavButton = new System.Windows.Forms.Button();
            this.vakumButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // kesimButton
            // 
            this.kesimButton.Location = new System.Drawing.Point(12, 12);
            this.kesimButton.Name = "kesimButton";
            this.kesimButton.Size = new System.Drawing.Size(260, 40);
            this.kesimButton.TabIndex = 0;
            this.kesimButton.Text = "Kesim";
            this.kesimButton.UseVisualStyleBackColor = true;
            this.kesimButton.Click += new System.EventHandler(this.kesimButton_Click);
            // 
            // rodajButton
            // 
            this.rodajButton.Location = new System.Drawing.Point(12, 58);
            this.rodajButton.Name = "rodajButton";
            this.rodajButton.Size = new System.Drawing.Size(260, 40);
            this.rodajButton.TabIndex = 1;
            this.rodajButton.Text = "Rodaj";
            this.rodajButton.UseVisualStyleBackColor = true;
            this.rodajButton.Click += new System.EventHandler(this.rodajButton_Click);
            // 
            // serigrafiButton
            // 
            this.serigrafiButton.Location = new System.Drawing.Point(12, 104);
            this.serigrafiButton.Name = "serigrafiButton";
            this.serigrafiButton.Size = new System.Drawing.Size(260, 40);
            this.serigrafiButton.TabIndex = 2;
            this.serigrafiButton.Text = "Serigrafi";
            this.serigrafiButton.UseVisualStyleBackColor = true;
            this.serigrafiButton.Click += new System.EventHandler(this.serigrafiButton_Click);
            // 
            // pvbButton
            // 
            this.pvbButton.Location = new System.Drawing.Point(12, 150);
            this.pvbButton.Name = "pvbButton";
            this.pvbButton.Size = new System.Drawing.Size(260, 40);
            this.pvbButton.TabIndex = 3;
            this.pvbButton.Text = "PVB";
            this.pvbButton.UseVisualStyleBackColor = true;
            this.pvbButton.Click += new System.EventHandler(this.pvbButton_Click);
            // 
            // lamineFirinButton
            // 
            this.lamineFirinButton.Location = new System.Drawing.Point(12, 196);
            this.lamineFirinButton.Name = "lamineFirinButton";
            this.lamineFirinButton.Size = new System.Drawing.Size(260, 40);
            this.lamineFirinButton.TabIndex = 4;
            this.lamineFirinButton.Text = "Lamine Fırın";
            this.lamineFirinButton.UseVisualStyleBackColor = true;
            this.lamineFirinButton.Click += new System.EventHandler(this.lamineFirinButton_Click);
            // 
            // otoklavButton
            // 
            this.otoklavButton.Location = new System.Drawing.Point(12, 242);
            this.otoklavButton.Name = "otoklavButton";
            this.otoklavButton.Size = new System.Drawing.Size(260, 40);
            this.otoklavButton.TabIndex = 5;
            this.otoklavButton.Text = "Otoklav";
            this.otoklavButton.UseVisualStyleBackColor = true;
            this.otoklavButton.Click += new System.EventHandler(this.otoklavButton_Click);
            // 
            // vakumButton
            // 
            this.vakumButton.Location = new System.Drawing.Point(12, 288);
            this.vakumButton.Name = "vakumButton";
            this.vakumButton.Size = new System.Drawing.Size(260, 40);
            this.vakumButton.TabIndex = 6;
            this.vakumButton.Text = "Vakum";
            this.vakumButton.UseVisualStyleBackColor = true;
            this.vakumButton.Click += new System.EventHandler(this.vakumButton_Click);
            // 
            // AnaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 341);
            this.Controls.Add(this.kesimButton);
            this.Controls.Add(this.rodajButton);
            this.Controls.Add(this.serigrafiButton);
            this.Controls.Add(this.pvbButton);
            this.Controls.Add(this.lamineFirinButton);
            this.Controls.Add(this.otoklavButton);
            this.Controls.Add(this.vakumButton);
            this.Name = "AnaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mirotec Glass Program";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button kesimButton;
        private System.Windows.Forms.Button rodajButton;
        private System.Windows.Forms.Button serigrafiButton;
        private System.Windows.Forms.Button pvbButton;
        private System.Windows.Forms.Button lamineFirinButton;
        private System.Windows.Forms.Button otoklavButton;
        private System.Windows.Forms.Button vakumButton;
    }
}
