namespace Tris
{
    partial class versionForm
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
            this.titoloLbl = new System.Windows.Forms.Label();
            this.autoriLbl = new System.Windows.Forms.Label();
            this.versioneLbl = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titoloLbl
            // 
            this.titoloLbl.AutoSize = true;
            this.titoloLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.titoloLbl.Location = new System.Drawing.Point(12, 12);
            this.titoloLbl.Name = "titoloLbl";
            this.titoloLbl.Size = new System.Drawing.Size(47, 24);
            this.titoloLbl.TabIndex = 0;
            this.titoloLbl.Text = "Tris";
            // 
            // autoriLbl
            // 
            this.autoriLbl.AutoSize = true;
            this.autoriLbl.Location = new System.Drawing.Point(13, 48);
            this.autoriLbl.Name = "autoriLbl";
            this.autoriLbl.Size = new System.Drawing.Size(172, 13);
            this.autoriLbl.TabIndex = 1;
            this.autoriLbl.Text = "di Marco Bellini e Paolo Ferrante";
            // 
            // versioneLbl
            // 
            this.versioneLbl.AutoSize = true;
            this.versioneLbl.Location = new System.Drawing.Point(13, 72);
            this.versioneLbl.Name = "versioneLbl";
            this.versioneLbl.Size = new System.Drawing.Size(48, 13);
            this.versioneLbl.TabIndex = 2;
            this.versioneLbl.Text = "versione";
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(197, 100);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // versionForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 135);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.versioneLbl);
            this.Controls.Add(this.autoriLbl);
            this.Controls.Add(this.titoloLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "versionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Versione";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label titoloLbl;
        private System.Windows.Forms.Label autoriLbl;
        private System.Windows.Forms.Label versioneLbl;
        private System.Windows.Forms.Button okBtn;
    }
}
