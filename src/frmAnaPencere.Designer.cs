namespace Derle
{
    partial class frmAnaPencere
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
            this.components = new System.ComponentModel.Container();
            this.btnGozat = new System.Windows.Forms.Button();
            this.rtxCikisBilgileri = new System.Windows.Forms.RichTextBox();
            this.cmsBuyukYaziAlani = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsKopyala_YaziAlani = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdProjeDosyasi = new System.Windows.Forms.OpenFileDialog();
            this.btnDerle = new System.Windows.Forms.Button();
            this.bwDerle = new System.ComponentModel.BackgroundWorker();
            this.ssDurumCubugu = new System.Windows.Forms.StatusStrip();
            this.tsslDurum = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmsYol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsKonumAc = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsKopyala = new System.Windows.Forms.ToolStripMenuItem();
            this.ustuntxtYol = new UstunTextBox();
            this.cmsBuyukYaziAlani.SuspendLayout();
            this.ssDurumCubugu.SuspendLayout();
            this.cmsYol.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGozat
            // 
            this.btnGozat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGozat.Image = global::Derle.Properties.Resources.vs_wd;
            this.btnGozat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGozat.Location = new System.Drawing.Point(639, 9);
            this.btnGozat.Name = "btnGozat";
            this.btnGozat.Size = new System.Drawing.Size(60, 26);
            this.btnGozat.TabIndex = 0;
            this.btnGozat.Text = "Gözat";
            this.btnGozat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGozat.UseVisualStyleBackColor = true;
            this.btnGozat.Click += new System.EventHandler(this.btnGozat_Click);
            // 
            // rtxCikisBilgileri
            // 
            this.rtxCikisBilgileri.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxCikisBilgileri.ContextMenuStrip = this.cmsBuyukYaziAlani;
            this.rtxCikisBilgileri.Location = new System.Drawing.Point(12, 38);
            this.rtxCikisBilgileri.Name = "rtxCikisBilgileri";
            this.rtxCikisBilgileri.ReadOnly = true;
            this.rtxCikisBilgileri.Size = new System.Drawing.Size(775, 310);
            this.rtxCikisBilgileri.TabIndex = 2;
            this.rtxCikisBilgileri.Text = "";
            // 
            // cmsBuyukYaziAlani
            // 
            this.cmsBuyukYaziAlani.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsKopyala_YaziAlani});
            this.cmsBuyukYaziAlani.Name = "cmsBuyukYaziAlani";
            this.cmsBuyukYaziAlani.Size = new System.Drawing.Size(117, 26);
            this.cmsBuyukYaziAlani.Opening += new System.ComponentModel.CancelEventHandler(this.cmsBuyukYaziAlani_Opening);
            // 
            // cmsKopyala_YaziAlani
            // 
            this.cmsKopyala_YaziAlani.Image = global::Derle.Properties.Resources.kopyala;
            this.cmsKopyala_YaziAlani.Name = "cmsKopyala_YaziAlani";
            this.cmsKopyala_YaziAlani.Size = new System.Drawing.Size(116, 22);
            this.cmsKopyala_YaziAlani.Text = "Kopyala";
            this.cmsKopyala_YaziAlani.Click += new System.EventHandler(this.cmsKopyala_YaziAlani_Click);
            // 
            // btnDerle
            // 
            this.btnDerle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDerle.Enabled = false;
            this.btnDerle.Image = global::Derle.Properties.Resources.build_image;
            this.btnDerle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDerle.Location = new System.Drawing.Point(705, 8);
            this.btnDerle.Name = "btnDerle";
            this.btnDerle.Size = new System.Drawing.Size(84, 26);
            this.btnDerle.TabIndex = 3;
            this.btnDerle.Text = "Şimdi Derle";
            this.btnDerle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDerle.UseVisualStyleBackColor = true;
            this.btnDerle.Click += new System.EventHandler(this.btnDerle_Click);
            // 
            // bwDerle
            // 
            this.bwDerle.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDerle_DoWork);
            this.bwDerle.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDerle_RunWorkerCompleted);
            // 
            // ssDurumCubugu
            // 
            this.ssDurumCubugu.Font = new System.Drawing.Font("Comic Sans MS", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.ssDurumCubugu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslDurum});
            this.ssDurumCubugu.Location = new System.Drawing.Point(0, 351);
            this.ssDurumCubugu.Name = "ssDurumCubugu";
            this.ssDurumCubugu.Size = new System.Drawing.Size(796, 22);
            this.ssDurumCubugu.TabIndex = 4;
            this.ssDurumCubugu.Text = "statusStrip1";
            // 
            // tsslDurum
            // 
            this.tsslDurum.Name = "tsslDurum";
            this.tsslDurum.Size = new System.Drawing.Size(87, 17);
            this.tsslDurum.Text = "Durum Çubuğu";
            // 
            // cmsYol
            // 
            this.cmsYol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsKonumAc,
            this.cmsKopyala});
            this.cmsYol.Name = "cmsYol";
            this.cmsYol.Size = new System.Drawing.Size(204, 48);
            this.cmsYol.Opening += new System.ComponentModel.CancelEventHandler(this.cmsYol_Opening);
            // 
            // cmsKonumAc
            // 
            this.cmsKonumAc.Image = global::Derle.Properties.Resources.KonumuAc;
            this.cmsKonumAc.Name = "cmsKonumAc";
            this.cmsKonumAc.Size = new System.Drawing.Size(203, 22);
            this.cmsKonumAc.Text = "Dosyanın Konumunu Aç";
            this.cmsKonumAc.Click += new System.EventHandler(this.cmsKonumAc_Click);
            // 
            // cmsKopyala
            // 
            this.cmsKopyala.Image = global::Derle.Properties.Resources.kopyala;
            this.cmsKopyala.Name = "cmsKopyala";
            this.cmsKopyala.Size = new System.Drawing.Size(203, 22);
            this.cmsKopyala.Text = "Kopyala";
            this.cmsKopyala.Click += new System.EventHandler(this.cmsKopyala_Click);
            // 
            // ustuntxtYol
            // 
            this.ustuntxtYol._ResimKontrol = false;
            this.ustuntxtYol.AllowDrop = true;
            this.ustuntxtYol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ustuntxtYol.ArkaYazi = "Derleme işlemi için bir Visual Studio proje dosyası seçin...";
            this.ustuntxtYol.ArkayaziFont = new System.Drawing.Font("Comic Sans MS", 8F, System.Drawing.FontStyle.Italic);
            this.ustuntxtYol.BalonBtnResim = "";
            this.ustuntxtYol.BalonResim = System.Windows.Forms.ToolTipIcon.Info;
            this.ustuntxtYol.BalonTxt = "";
            this.ustuntxtYol.ContextMenuStrip = this.cmsYol;
            this.ustuntxtYol.EnBuyukSayi = 0;
            this.ustuntxtYol.EnFazlaKarakter = 0;
            this.ustuntxtYol.ForeColor = System.Drawing.Color.Gray;
            this.ustuntxtYol.isim = null;
            this.ustuntxtYol.Location = new System.Drawing.Point(12, 12);
            this.ustuntxtYol.Name = "ustuntxtYol";
            this.ustuntxtYol.OlayAdi = null;
            this.ustuntxtYol.ReadOnly = true;
            this.ustuntxtYol.Size = new System.Drawing.Size(621, 20);
            this.ustuntxtYol.TabIndex = 1;
            this.ustuntxtYol.YaziButtonResim = null;
            this.ustuntxtYol.DragDrop += new System.Windows.Forms.DragEventHandler(this.ustuntxtYol_DragDrop);
            this.ustuntxtYol.DragOver += new System.Windows.Forms.DragEventHandler(this.ustuntxtYol_DragOver);
            this.ustuntxtYol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ustuntxtYol_KeyUp);
            // 
            // frmAnaPencere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 373);
            this.Controls.Add(this.ssDurumCubugu);
            this.Controls.Add(this.btnDerle);
            this.Controls.Add(this.rtxCikisBilgileri);
            this.Controls.Add(this.ustuntxtYol);
            this.Controls.Add(this.btnGozat);
            this.Icon = global::Derle.Properties.Resources.build;
            this.MinimumSize = new System.Drawing.Size(812, 411);
            this.Name = "frmAnaPencere";
            this.Text = "DERLE - Visual Studio Projelerini Derleme Uygulaması";
            this.cmsBuyukYaziAlani.ResumeLayout(false);
            this.ssDurumCubugu.ResumeLayout(false);
            this.ssDurumCubugu.PerformLayout();
            this.cmsYol.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnGozat;
        private UstunTextBox ustuntxtYol;
        private System.Windows.Forms.RichTextBox rtxCikisBilgileri;
        private System.Windows.Forms.OpenFileDialog ofdProjeDosyasi;
        private System.Windows.Forms.Button btnDerle;
        private System.ComponentModel.BackgroundWorker bwDerle;
        private System.Windows.Forms.StatusStrip ssDurumCubugu;
        private System.Windows.Forms.ToolStripStatusLabel tsslDurum;
        private System.Windows.Forms.ContextMenuStrip cmsYol;
        private System.Windows.Forms.ToolStripMenuItem cmsKonumAc;
        private System.Windows.Forms.ToolStripMenuItem cmsKopyala;
        private System.Windows.Forms.ContextMenuStrip cmsBuyukYaziAlani;
        private System.Windows.Forms.ToolStripMenuItem cmsKopyala_YaziAlani;
    }
}
