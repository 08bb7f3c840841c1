namespace Tris
{
    partial class messageForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.testoLbl = new System.Windows.Forms.Label();
            this.siBtn = new System.Windows.Forms.Button();
            this.noBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // testoLbl
            // 
            this.testoLbl.Location = new System.Drawing.Point(12, 12);
            this.testoLbl.Name = "testoLbl";
            this.testoLbl.Size = new System.Drawing.Size(436, 190);
            this.testoLbl.TabIndex = 0;
            // 
            // siBtn
            // 
            this.siBtn.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.siBtn.Location = new System.Drawing.Point(292, 215);
            this.siBtn.Name = "siBtn";
            this.siBtn.Size = new System.Drawing.Size(75, 23);
            this.siBtn.TabIndex = 1;
            this.siBtn.Text = "Sì";
            this.siBtn.UseVisualStyleBackColor = true;
            // 
            // noBtn
            // 
            this.noBtn.DialogResult = System.Windows.Forms.DialogResult.No;
            this.noBtn.Location = new System.Drawing.Point(373, 215);
            this.noBtn.Name = "noBtn";
            this.noBtn.Size = new System.Drawing.Size(75, 23);
            this.noBtn.TabIndex = 2;
            this.noBtn.Text = "No";
            this.noBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(373, 215);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // messageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 250);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.noBtn);
            this.Controls.Add(this.siBtn);
            this.Controls.Add(this.testoLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "messageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tris";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label testoLbl;
        private System.Windows.Forms.Button siBtn;
        private System.Windows.Forms.Button noBtn;
        private System.Windows.Forms.Button okBtn;
    }
}
