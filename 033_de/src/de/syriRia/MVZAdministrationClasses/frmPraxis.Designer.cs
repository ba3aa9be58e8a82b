namespace de.syriRia.MVZAdministrationClasses
{
    partial class frmPraxis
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
            this.grpServiceAdd = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnLoadPicture = new System.Windows.Forms.Button();
            this.cmbIPAdd = new System.Windows.Forms.ComboBox();
            this.btnRemoveFromMVZ = new System.Windows.Forms.Button();
            this.lblConnectionStatusAdd = new System.Windows.Forms.Label();
            this.lblStatusAdd = new System.Windows.Forms.Label();
            this.btnAddToMvz = new System.Windows.Forms.Button();
            this.txtPortAdd = new System.Windows.Forms.TextBox();
            this.btnConnectAddMvz = new System.Windows.Forms.Button();
            this.txtServerADD = new System.Windows.Forms.TextBox();
            this.btnDisconnectAddMvz = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.txtTelefon = new System.Windows.Forms.TextBox();
            this.txtOrt = new System.Windows.Forms.TextBox();
            this.txtStrasse = new System.Windows.Forms.TextBox();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.txtPrName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblIPAdd = new System.Windows.Forms.Label();
            this.lblServiceAdd = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grpServiceAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpServiceAdd
            // 
            this.grpServiceAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpServiceAdd.Controls.Add(this.label1);
            this.grpServiceAdd.Controls.Add(this.pictureBox1);
            this.grpServiceAdd.Controls.Add(this.btnLoadPicture);
            this.grpServiceAdd.Controls.Add(this.cmbIPAdd);
            this.grpServiceAdd.Controls.Add(this.btnRemoveFromMVZ);
            this.grpServiceAdd.Controls.Add(this.lblConnectionStatusAdd);
            this.grpServiceAdd.Controls.Add(this.lblStatusAdd);
            this.grpServiceAdd.Controls.Add(this.btnAddToMvz);
            this.grpServiceAdd.Controls.Add(this.txtPortAdd);
            this.grpServiceAdd.Controls.Add(this.btnConnectAddMvz);
            this.grpServiceAdd.Controls.Add(this.txtServerADD);
            this.grpServiceAdd.Controls.Add(this.btnDisconnectAddMvz);
            this.grpServiceAdd.Controls.Add(this.label12);
            this.grpServiceAdd.Controls.Add(this.label13);
            this.grpServiceAdd.Controls.Add(this.label14);
            this.grpServiceAdd.Location = new System.Drawing.Point(34, 12);
            this.grpServiceAdd.Name = "grpServiceAdd";
            this.grpServiceAdd.Size = new System.Drawing.Size(348, 233);
            this.grpServiceAdd.TabIndex = 5;
            this.grpServiceAdd.TabStop = false;
            this.grpServiceAdd.Text = "Service innerhalb MVZ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Logo:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(95, 99);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(104, 104);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 77;
            this.pictureBox1.TabStop = false;
            // 
            // btnLoadPicture
            // 
            this.btnLoadPicture.Location = new System.Drawing.Point(222, 128);
            this.btnLoadPicture.Name = "btnLoadPicture";
            this.btnLoadPicture.Size = new System.Drawing.Size(100, 24);
            this.btnLoadPicture.TabIndex = 8;
            this.btnLoadPicture.Text = "Logo auswählen";
            this.btnLoadPicture.UseVisualStyleBackColor = true;
            this.btnLoadPicture.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbIPAdd
            // 
            this.cmbIPAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPAdd.FormattingEnabled = true;
            this.cmbIPAdd.Location = new System.Drawing.Point(95, 46);
            this.cmbIPAdd.Name = "cmbIPAdd";
            this.cmbIPAdd.Size = new System.Drawing.Size(110, 21);
            this.cmbIPAdd.TabIndex = 2;
            // 
            // btnRemoveFromMVZ
            // 
            this.btnRemoveFromMVZ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRemoveFromMVZ.Enabled = false;
            this.btnRemoveFromMVZ.Location = new System.Drawing.Point(222, 100);
            this.btnRemoveFromMVZ.Name = "btnRemoveFromMVZ";
            this.btnRemoveFromMVZ.Size = new System.Drawing.Size(100, 24);
            this.btnRemoveFromMVZ.TabIndex = 7;
            this.btnRemoveFromMVZ.Text = "Entfernen";
            this.btnRemoveFromMVZ.UseVisualStyleBackColor = true;
            this.btnRemoveFromMVZ.Click += new System.EventHandler(this.btnRemoveFromMVZ_Click);
            // 
            // lblConnectionStatusAdd
            // 
            this.lblConnectionStatusAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConnectionStatusAdd.AutoEllipsis = true;
            this.lblConnectionStatusAdd.Location = new System.Drawing.Point(95, 208);
            this.lblConnectionStatusAdd.Name = "lblConnectionStatusAdd";
            this.lblConnectionStatusAdd.Size = new System.Drawing.Size(227, 13);
            this.lblConnectionStatusAdd.TabIndex = 72;
            this.lblConnectionStatusAdd.Text = "...";
            // 
            // lblStatusAdd
            // 
            this.lblStatusAdd.AutoSize = true;
            this.lblStatusAdd.Location = new System.Drawing.Point(17, 208);
            this.lblStatusAdd.Name = "lblStatusAdd";
            this.lblStatusAdd.Size = new System.Drawing.Size(43, 13);
            this.lblStatusAdd.TabIndex = 72;
            this.lblStatusAdd.Text = "Status: ";
            // 
            // btnAddToMvz
            // 
            this.btnAddToMvz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAddToMvz.Location = new System.Drawing.Point(222, 72);
            this.btnAddToMvz.Name = "btnAddToMvz";
            this.btnAddToMvz.Size = new System.Drawing.Size(100, 24);
            this.btnAddToMvz.TabIndex = 6;
            this.btnAddToMvz.Text = "Hinzufügen";
            this.btnAddToMvz.UseVisualStyleBackColor = true;
            this.btnAddToMvz.Click += new System.EventHandler(this.btnAddToMvz_Click);
            // 
            // txtPortAdd
            // 
            this.txtPortAdd.Location = new System.Drawing.Point(95, 73);
            this.txtPortAdd.Name = "txtPortAdd";
            this.txtPortAdd.Size = new System.Drawing.Size(49, 20);
            this.txtPortAdd.TabIndex = 3;
            this.txtPortAdd.Text = "5101";
            // 
            // btnConnectAddMvz
            // 
            this.btnConnectAddMvz.Location = new System.Drawing.Point(222, 16);
            this.btnConnectAddMvz.Name = "btnConnectAddMvz";
            this.btnConnectAddMvz.Size = new System.Drawing.Size(100, 24);
            this.btnConnectAddMvz.TabIndex = 4;
            this.btnConnectAddMvz.Text = "Verbinden";
            this.btnConnectAddMvz.UseVisualStyleBackColor = true;
            this.btnConnectAddMvz.Click += new System.EventHandler(this.btnConnectAddMvz_Click);
            // 
            // txtServerADD
            // 
            this.txtServerADD.Location = new System.Drawing.Point(95, 19);
            this.txtServerADD.Name = "txtServerADD";
            this.txtServerADD.Size = new System.Drawing.Size(110, 20);
            this.txtServerADD.TabIndex = 1;
            this.txtServerADD.Text = "server01.example";
            this.txtServerADD.Leave += new System.EventHandler(this.txtServerADD_Leave);
            // 
            // btnDisconnectAddMvz
            // 
            this.btnDisconnectAddMvz.Location = new System.Drawing.Point(222, 44);
            this.btnDisconnectAddMvz.Name = "btnDisconnectAddMvz";
            this.btnDisconnectAddMvz.Size = new System.Drawing.Size(100, 24);
            this.btnDisconnectAddMvz.TabIndex = 5;
            this.btnDisconnectAddMvz.Text = "Trennen";
            this.btnDisconnectAddMvz.UseVisualStyleBackColor = true;
            this.btnDisconnectAddMvz.Click += new System.EventHandler(this.btnDisconnectAddMvz_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "IP:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 65;
            this.label13.Text = "Port:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 13);
            this.label14.TabIndex = 66;
            this.label14.Text = "Server:";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.txtemail);
            this.groupBox3.Controls.Add(this.txtTelefon);
            this.groupBox3.Controls.Add(this.txtOrt);
            this.groupBox3.Controls.Add(this.txtStrasse);
            this.groupBox3.Controls.Add(this.txtServiceName);
            this.groupBox3.Controls.Add(this.txtPrName);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.lblIPAdd);
            this.groupBox3.Controls.Add(this.lblServiceAdd);
            this.groupBox3.Location = new System.Drawing.Point(34, 251);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 179);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Praxis Information";
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(101, 150);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(221, 20);
            this.txtemail.TabIndex = 11;
            // 
            // txtTelefon
            // 
            this.txtTelefon.Location = new System.Drawing.Point(101, 124);
            this.txtTelefon.Name = "txtTelefon";
            this.txtTelefon.Size = new System.Drawing.Size(221, 20);
            this.txtTelefon.TabIndex = 10;
            // 
            // txtOrt
            // 
            this.txtOrt.Location = new System.Drawing.Point(101, 98);
            this.txtOrt.Name = "txtOrt";
            this.txtOrt.Size = new System.Drawing.Size(221, 20);
            this.txtOrt.TabIndex = 9;
            // 
            // txtStrasse
            // 
            this.txtStrasse.Location = new System.Drawing.Point(101, 72);
            this.txtStrasse.Name = "txtStrasse";
            this.txtStrasse.Size = new System.Drawing.Size(221, 20);
            this.txtStrasse.TabIndex = 8;
            // 
            // txtServiceName
            // 
            this.txtServiceName.Location = new System.Drawing.Point(101, 46);
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(221, 20);
            this.txtServiceName.TabIndex = 7;
            // 
            // txtPrName
            // 
            this.txtPrName.Location = new System.Drawing.Point(101, 19);
            this.txtPrName.Name = "txtPrName";
            this.txtPrName.Size = new System.Drawing.Size(221, 20);
            this.txtPrName.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 153);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(39, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "E-Mail:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(17, 127);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Telefon:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 101);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Ort:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Strasse:";
            // 
            // lblIPAdd
            // 
            this.lblIPAdd.AutoSize = true;
            this.lblIPAdd.Location = new System.Drawing.Point(17, 49);
            this.lblIPAdd.Name = "lblIPAdd";
            this.lblIPAdd.Size = new System.Drawing.Size(81, 13);
            this.lblIPAdd.TabIndex = 1;
            this.lblIPAdd.Text = "Termin-Service:";
            // 
            // lblServiceAdd
            // 
            this.lblServiceAdd.AutoSize = true;
            this.lblServiceAdd.Location = new System.Drawing.Point(17, 23);
            this.lblServiceAdd.Name = "lblServiceAdd";
            this.lblServiceAdd.Size = new System.Drawing.Size(64, 13);
            this.lblServiceAdd.TabIndex = 0;
            this.lblServiceAdd.Text = "Praxisname:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmPraxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 444);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpServiceAdd);
            this.Name = "frmPraxis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Praxis Info";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPraxis_FormClosed);
            this.Load += new System.EventHandler(this.frmPraxis_Load);
            this.grpServiceAdd.ResumeLayout(false);
            this.grpServiceAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpServiceAdd;
        private System.Windows.Forms.ComboBox cmbIPAdd;
        private System.Windows.Forms.Button btnRemoveFromMVZ;
        private System.Windows.Forms.Label lblConnectionStatusAdd;
        private System.Windows.Forms.Label lblStatusAdd;
        private System.Windows.Forms.Button btnAddToMvz;
        private System.Windows.Forms.TextBox txtPortAdd;
        private System.Windows.Forms.Button btnConnectAddMvz;
        private System.Windows.Forms.TextBox txtServerADD;
        private System.Windows.Forms.Button btnDisconnectAddMvz;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.TextBox txtTelefon;
        private System.Windows.Forms.TextBox txtOrt;
        private System.Windows.Forms.TextBox txtStrasse;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.TextBox txtPrName;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblIPAdd;
        private System.Windows.Forms.Label lblServiceAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnLoadPicture;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
