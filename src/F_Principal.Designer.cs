namespace TelmeZo
{
    partial class F_Principal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.materialCard1 = new System.Windows.Forms.Panel();
            this.pictureBoxProduto1 = new System.Windows.Forms.PictureBox();
            this.materialLabelProduto1 = new System.Windows.Forms.Label();
            this.materialCard2 = new System.Windows.Forms.Panel();
            this.pictureBoxProduto2 = new System.Windows.Forms.PictureBox();
            this.materialLabelProduto2 = new System.Windows.Forms.Label();
            this.materialCard3 = new System.Windows.Forms.Panel();
            this.pictureBoxProduto3 = new System.Windows.Forms.PictureBox();
            this.materialLabelProduto3 = new System.Windows.Forms.Label();
            this.materialCard4 = new System.Windows.Forms.Panel();
            this.pictureBoxProduto4 = new System.Windows.Forms.PictureBox();
            this.materialLabelProduto4 = new System.Windows.Forms.Label();
            this.pictureBoxNaoConectado = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.BackColor = System.Drawing.Color.White;
            this.materialCard1.Controls.Add(this.pictureBoxProduto1);
            this.materialCard1.Controls.Add(this.materialLabelProduto1);
            this.materialCard1.Location = new System.Drawing.Point(12, 12);
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Size = new System.Drawing.Size(180, 200);
            this.materialCard1.Visible = false;
            // 
            // pictureBoxProduto1
            // 
            this.pictureBoxProduto1.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxProduto1.Name = "pictureBoxProduto1";
            this.pictureBoxProduto1.Size = new System.Drawing.Size(160, 120);
            this.pictureBoxProduto1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // materialLabelProduto1
            // 
            this.materialLabelProduto1.Location = new System.Drawing.Point(10, 140);
            this.materialLabelProduto1.Name = "materialLabelProduto1";
            this.materialLabelProduto1.Size = new System.Drawing.Size(160, 50);
            this.materialLabelProduto1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialCard2
            // 
            this.materialCard2.BackColor = System.Drawing.Color.White;
            this.materialCard2.Controls.Add(this.pictureBoxProduto2);
            this.materialCard2.Controls.Add(this.materialLabelProduto2);
            this.materialCard2.Location = new System.Drawing.Point(202, 12);
            this.materialCard2.Name = "materialCard2";
            this.materialCard2.Size = new System.Drawing.Size(180, 200);
            this.materialCard2.Visible = false;
            // 
            // pictureBoxProduto2
            // 
            this.pictureBoxProduto2.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxProduto2.Name = "pictureBoxProduto2";
            this.pictureBoxProduto2.Size = new System.Drawing.Size(160, 120);
            this.pictureBoxProduto2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // materialLabelProduto2
            // 
            this.materialLabelProduto2.Location = new System.Drawing.Point(10, 140);
            this.materialLabelProduto2.Name = "materialLabelProduto2";
            this.materialLabelProduto2.Size = new System.Drawing.Size(160, 50);
            this.materialLabelProduto2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialCard3
            // 
            this.materialCard3.BackColor = System.Drawing.Color.White;
            this.materialCard3.Controls.Add(this.pictureBoxProduto3);
            this.materialCard3.Controls.Add(this.materialLabelProduto3);
            this.materialCard3.Location = new System.Drawing.Point(392, 12);
            this.materialCard3.Name = "materialCard3";
            this.materialCard3.Size = new System.Drawing.Size(180, 200);
            this.materialCard3.Visible = false;
            // 
            // pictureBoxProduto3
            // 
            this.pictureBoxProduto3.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxProduto3.Name = "pictureBoxProduto3";
            this.pictureBoxProduto3.Size = new System.Drawing.Size(160, 120);
            this.pictureBoxProduto3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // materialLabelProduto3
            // 
            this.materialLabelProduto3.Location = new System.Drawing.Point(10, 140);
            this.materialLabelProduto3.Name = "materialLabelProduto3";
            this.materialLabelProduto3.Size = new System.Drawing.Size(160, 50);
            this.materialLabelProduto3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // materialCard4
            // 
            this.materialCard4.BackColor = System.Drawing.Color.White;
            this.materialCard4.Controls.Add(this.pictureBoxProduto4);
            this.materialCard4.Controls.Add(this.materialLabelProduto4);
            this.materialCard4.Location = new System.Drawing.Point(582, 12);
            this.materialCard4.Name = "materialCard4";
            this.materialCard4.Size = new System.Drawing.Size(180, 200);
            this.materialCard4.Visible = false;
            // 
            // pictureBoxProduto4
            // 
            this.pictureBoxProduto4.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxProduto4.Name = "pictureBoxProduto4";
            this.pictureBoxProduto4.Size = new System.Drawing.Size(160, 120);
            this.pictureBoxProduto4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // materialLabelProduto4
            // 
            this.materialLabelProduto4.Location = new System.Drawing.Point(10, 140);
            this.materialLabelProduto4.Name = "materialLabelProduto4";
            this.materialLabelProduto4.Size = new System.Drawing.Size(160, 50);
            this.materialLabelProduto4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxNaoConectado
            // 
            this.pictureBoxNaoConectado.Image = global::ObvaviaCenter.Properties.Resources.naoConectado;
            this.pictureBoxNaoConectado.Location = new System.Drawing.Point(302, 52);
            this.pictureBoxNaoConectado.Name = "pictureBoxNaoConectado";
            this.pictureBoxNaoConectado.Size = new System.Drawing.Size(160, 120);
            this.pictureBoxNaoConectado.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // F_Principal
            // 
            this.ClientSize = new System.Drawing.Size(774, 224);
            this.Controls.Add(this.pictureBoxNaoConectado);
            this.Controls.Add(this.materialCard1);
            this.Controls.Add(this.materialCard2);
            this.Controls.Add(this.materialCard3);
            this.Controls.Add(this.materialCard4);
            this.Name = "F_Principal";
            this.Text = "ObvaviaCenter";
            this.Load += new System.EventHandler(this.F_Principal_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel materialCard1;
        public System.Windows.Forms.PictureBox pictureBoxProduto1;
        public System.Windows.Forms.Label materialLabelProduto1;
        public System.Windows.Forms.Panel materialCard2;
        public System.Windows.Forms.PictureBox pictureBoxProduto2;
        public System.Windows.Forms.Label materialLabelProduto2;
        public System.Windows.Forms.Panel materialCard3;
        public System.Windows.Forms.PictureBox pictureBoxProduto3;
        public System.Windows.Forms.Label materialLabelProduto3;
        public System.Windows.Forms.Panel materialCard4;
        public System.Windows.Forms.PictureBox pictureBoxProduto4;
        public System.Windows.Forms.Label materialLabelProduto4;
        public System.Windows.Forms.PictureBox pictureBoxNaoConectado;
    }
}
