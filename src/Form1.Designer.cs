namespace Tris
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.trisPb11 = new System.Windows.Forms.PictureBox();
            this.trisPb12 = new System.Windows.Forms.PictureBox();
            this.trisPb13 = new System.Windows.Forms.PictureBox();
            this.trisPb23 = new System.Windows.Forms.PictureBox();
            this.trisPb22 = new System.Windows.Forms.PictureBox();
            this.trisPb21 = new System.Windows.Forms.PictureBox();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.trisPb33 = new System.Windows.Forms.PictureBox();
            this.trisPb31 = new System.Windows.Forms.PictureBox();
            this.trisPb32 = new System.Windows.Forms.PictureBox();
            this.startTimer = new System.Windows.Forms.Timer(this.components);
            this.levelLbl = new System.Windows.Forms.Label();
            this.silentCB = new System.Windows.Forms.CheckBox();
            this.skipIntroCB = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.azioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuovoGiocoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aiutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.semaforoPb = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb21)).BeginInit();
            this.tablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb32)).BeginInit();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.semaforoPb)).BeginInit();
            this.SuspendLayout();
            // 
            // trisPb11
            // 
            this.trisPb11.BackColor = System.Drawing.Color.White;
            this.trisPb11.Location = new System.Drawing.Point(25, 70);
            this.trisPb11.Name = "trisPb11";
            this.trisPb11.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb11.Size = new System.Drawing.Size(120, 120);
            this.trisPb11.TabIndex = 0;
            this.trisPb11.TabStop = false;
            this.trisPb11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // trisPb12
            // 
            this.trisPb12.BackColor = System.Drawing.Color.White;
            this.trisPb12.Location = new System.Drawing.Point(148, 70);
            this.trisPb12.Name = "trisPb12";
            this.trisPb12.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb12.Size = new System.Drawing.Size(120, 120);
            this.trisPb12.TabIndex = 1;
            this.trisPb12.TabStop = false;
            this.trisPb12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // trisPb13
            // 
            this.trisPb13.BackColor = System.Drawing.Color.White;
            this.trisPb13.Location = new System.Drawing.Point(246, 0);
            this.trisPb13.Name = "trisPb13";
            this.trisPb13.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb13.Size = new System.Drawing.Size(120, 120);
            this.trisPb13.TabIndex = 2;
            this.trisPb13.TabStop = false;
            this.trisPb13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // trisPb23
            // 
            this.trisPb23.BackColor = System.Drawing.Color.White;
            this.trisPb23.Location = new System.Drawing.Point(271, 193);
            this.trisPb23.Name = "trisPb23";
            this.trisPb23.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb23.Size = new System.Drawing.Size(120, 120);
            this.trisPb23.TabIndex = 5;
            this.trisPb23.TabStop = false;
            this.trisPb23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // trisPb22
            // 
            this.trisPb22.BackColor = System.Drawing.Color.White;
            this.trisPb22.Location = new System.Drawing.Point(148, 193);
            this.trisPb22.Name = "trisPb22";
            this.trisPb22.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb22.Size = new System.Drawing.Size(120, 120);
            this.trisPb22.TabIndex = 4;
            this.trisPb22.TabStop = false;
            this.trisPb22.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // trisPb21
            // 
            this.trisPb21.BackColor = System.Drawing.Color.White;
            this.trisPb21.Location = new System.Drawing.Point(25, 193);
            this.trisPb21.Name = "trisPb21";
            this.trisPb21.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb21.Size = new System.Drawing.Size(120, 120);
            this.trisPb21.TabIndex = 3;
            this.trisPb21.TabStop = false;
            this.trisPb21.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // tablePanel
            // 
            this.tablePanel.Controls.Add(this.trisPb13);
            this.tablePanel.Controls.Add(this.trisPb33);
            this.tablePanel.Controls.Add(this.trisPb31);
            this.tablePanel.Controls.Add(this.trisPb32);
            this.tablePanel.Location = new System.Drawing.Point(25, 70);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(366, 366);
            this.tablePanel.TabIndex = 9;
            this.tablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanel_Paint);
            // 
            // trisPb33
            // 
            this.trisPb33.BackColor = System.Drawing.Color.White;
            this.trisPb33.Location = new System.Drawing.Point(246, 246);
            this.trisPb33.Name = "trisPb33";
            this.trisPb33.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb33.Size = new System.Drawing.Size(120, 120);
            this.trisPb33.TabIndex = 8;
            this.trisPb33.TabStop = false;
            this.trisPb33.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // trisPb31
            // 
            this.trisPb31.BackColor = System.Drawing.Color.White;
            this.trisPb31.Location = new System.Drawing.Point(0, 246);
            this.trisPb31.Name = "trisPb31";
            this.trisPb31.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb31.Size = new System.Drawing.Size(120, 120);
            this.trisPb31.TabIndex = 6;
            this.trisPb31.TabStop = false;
            this.trisPb31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // trisPb32
            // 
            this.trisPb32.BackColor = System.Drawing.Color.White;
            this.trisPb32.Location = new System.Drawing.Point(123, 246);
            this.trisPb32.Name = "trisPb32";
            this.trisPb32.Padding = new System.Windows.Forms.Padding(3);
            this.trisPb32.Size = new System.Drawing.Size(120, 120);
            this.trisPb32.TabIndex = 7;
            this.trisPb32.TabStop = false;
            this.trisPb32.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trisPb_click);
            // 
            // startTimer
            // 
            this.startTimer.Tick += new System.EventHandler(this.startTimer_Tick);
            // 
            // levelLbl
            // 
            this.levelLbl.AutoSize = true;
            this.levelLbl.Location = new System.Drawing.Point(33, 42);
            this.levelLbl.Name = "levelLbl";
            this.levelLbl.Size = new System.Drawing.Size(37, 13);
            this.levelLbl.TabIndex = 10;
            this.levelLbl.Text = "Livello";
            // 
            // silentCB
            // 
            this.silentCB.AutoSize = true;
            this.silentCB.Location = new System.Drawing.Point(288, 43);
            this.silentCB.Name = "silentCB";
            this.silentCB.Size = new System.Drawing.Size(73, 17);
            this.silentCB.TabIndex = 11;
            this.silentCB.Text = "Silenzioso";
            this.silentCB.UseVisualStyleBackColor = true;
            // 
            // skipIntroCB
            // 
            this.skipIntroCB.AutoSize = true;
            this.skipIntroCB.Location = new System.Drawing.Point(148, 42);
            this.skipIntroCB.Name = "skipIntroCB";
            this.skipIntroCB.Size = new System.Drawing.Size(74, 17);
            this.skipIntroCB.TabIndex = 12;
            this.skipIntroCB.Text = "Salta Intro";
            this.skipIntroCB.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.azioniToolStripMenuItem,
            this.informazioniToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(476, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // azioniToolStripMenuItem
            // 
            this.azioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuovoGiocoToolStripMenuItem,
            this.esciToolStripMenuItem});
            this.azioniToolStripMenuItem.Name = "azioniToolStripMenuItem";
            this.azioniToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.azioniToolStripMenuItem.Text = "Azioni";
            // 
            // nuovoGiocoToolStripMenuItem
            // 
            this.nuovoGiocoToolStripMenuItem.Name = "nuovoGiocoToolStripMenuItem";
            this.nuovoGiocoToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.nuovoGiocoToolStripMenuItem.Text = "Nuovo gioco";
            this.nuovoGiocoToolStripMenuItem.Click += new System.EventHandler(this.nuovoGiocoToolStripMenuItem_Click);
            // 
            // esciToolStripMenuItem
            // 
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.esciToolStripMenuItem.Text = "Esci";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // informazioniToolStripMenuItem
            // 
            this.informazioniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aiutoToolStripMenuItem,
            this.versioneToolStripMenuItem});
            this.informazioniToolStripMenuItem.Name = "informazioniToolStripMenuItem";
            this.informazioniToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.informazioniToolStripMenuItem.Text = "Informazioni";
            // 
            // aiutoToolStripMenuItem
            // 
            this.aiutoToolStripMenuItem.Name = "aiutoToolStripMenuItem";
            this.aiutoToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.aiutoToolStripMenuItem.Text = "Aiuto";
            this.aiutoToolStripMenuItem.Click += new System.EventHandler(this.aiutoToolStripMenuItem_Click);
            // 
            // versioneToolStripMenuItem
            // 
            this.versioneToolStripMenuItem.Name = "versioneToolStripMenuItem";
            this.versioneToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.versioneToolStripMenuItem.Text = "Versione";
            this.versioneToolStripMenuItem.Click += new System.EventHandler(this.versioneToolStripMenuItem_Click);
            // 
            // semaforoPb
            // 
            this.semaforoPb.Location = new System.Drawing.Point(412, 369);
            this.semaforoPb.Name = "semaforoPb";
            this.semaforoPb.Size = new System.Drawing.Size(43, 68);
            this.semaforoPb.TabIndex = 14;
            this.semaforoPb.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 454);
            this.Controls.Add(this.semaforoPb);
            this.Controls.Add(this.skipIntroCB);
            this.Controls.Add(this.silentCB);
            this.Controls.Add(this.levelLbl);
            this.Controls.Add(this.trisPb23);
            this.Controls.Add(this.trisPb22);
            this.Controls.Add(this.trisPb21);
            this.Controls.Add(this.trisPb12);
            this.Controls.Add(this.trisPb11);
            this.Controls.Add(this.tablePanel);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Tris";
            ((System.ComponentModel.ISupportInitialize)(this.trisPb11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb21)).EndInit();
            this.tablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trisPb33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trisPb32)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.semaforoPb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox trisPb11;
        private System.Windows.Forms.PictureBox trisPb12;
        private System.Windows.Forms.PictureBox trisPb13;
        private System.Windows.Forms.PictureBox trisPb23;
        private System.Windows.Forms.PictureBox trisPb22;
        private System.Windows.Forms.PictureBox trisPb21;
        private System.Windows.Forms.Panel tablePanel;
        private System.Windows.Forms.PictureBox trisPb33;
        private System.Windows.Forms.PictureBox trisPb31;
        private System.Windows.Forms.PictureBox trisPb32;
        private System.Windows.Forms.Timer startTimer;
        private System.Windows.Forms.Label levelLbl;
        private System.Windows.Forms.CheckBox silentCB;
        private System.Windows.Forms.CheckBox skipIntroCB;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem azioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuovoGiocoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem esciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informazioniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aiutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versioneToolStripMenuItem;
        private System.Windows.Forms.PictureBox semaforoPb;

    }
}
