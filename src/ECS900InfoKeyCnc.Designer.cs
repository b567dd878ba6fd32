namespace QuabeLix {
    partial class ECS900InfoKeyCnc {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.lblRecordPP = new QuabeLix.ECS900Label();
            this.lblTipo = new QuabeLix.ECS900Label();
            this.lblNumero = new QuabeLix.ECS900Label();
            this.lblMsgRecordPP = new QuabeLix.ECS900Label();
            this.lblMsgTipo = new QuabeLix.ECS900Label();
            this.lblMsgNumero = new QuabeLix.ECS900Label();
            this.tmrAggiorna = new System.Windows.Forms.Timer(this.components);
            this.tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.BackColor = System.Drawing.Color.Black;
            this.tlpBase.ColumnCount = 3;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.44359F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.04589F));
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.51051F));
            this.tlpBase.Controls.Add(this.lblRecordPP, 2, 1);
            this.tlpBase.Controls.Add(this.lblTipo, 1, 1);
            this.tlpBase.Controls.Add(this.lblNumero, 0, 1);
            this.tlpBase.Controls.Add(this.lblMsgRecordPP, 2, 0);
            this.tlpBase.Controls.Add(this.lblMsgTipo, 1, 0);
            this.tlpBase.Controls.Add(this.lblMsgNumero, 0, 0);
            this.tlpBase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.tlpBase.Location = new System.Drawing.Point(1, 1);
            this.tlpBase.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBase.Size = new System.Drawing.Size(524, 44);
            this.tlpBase.TabIndex = 0;
            // 
            // lblRecordPP
            // 
            this.lblRecordPP.BackColor = System.Drawing.Color.Black;
            this.lblRecordPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecordPP.Location = new System.Drawing.Point(152, 25);
            this.lblRecordPP.Name = "lblRecordPP";
            this.lblRecordPP.Size = new System.Drawing.Size(369, 16);
            this.lblRecordPP.TabIndex = 5;
            this.lblRecordPP.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblTipo
            // 
            this.lblTipo.BackColor = System.Drawing.Color.Black;
            this.lblTipo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTipo.Location = new System.Drawing.Point(89, 25);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(57, 16);
            this.lblTipo.TabIndex = 4;
            this.lblTipo.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblNumero
            // 
            this.lblNumero.BackColor = System.Drawing.Color.Black;
            this.lblNumero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumero.Location = new System.Drawing.Point(3, 25);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(80, 16);
            this.lblNumero.TabIndex = 3;
            this.lblNumero.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblMsgRecordPP
            // 
            this.lblMsgRecordPP.BackColor = System.Drawing.Color.Black;
            this.lblMsgRecordPP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMsgRecordPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsgRecordPP.Location = new System.Drawing.Point(152, 3);
            this.lblMsgRecordPP.Name = "lblMsgRecordPP";
            this.lblMsgRecordPP.Size = new System.Drawing.Size(303, 16);
            this.lblMsgRecordPP.TabIndex = 2;
            this.lblMsgRecordPP.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblMsgTipo
            // 
            this.lblMsgTipo.BackColor = System.Drawing.Color.Black;
            this.lblMsgTipo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMsgTipo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsgTipo.Location = new System.Drawing.Point(89, 3);
            this.lblMsgTipo.Name = "lblMsgTipo";
            this.lblMsgTipo.Size = new System.Drawing.Size(0, 16);
            this.lblMsgTipo.TabIndex = 1;
            this.lblMsgTipo.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // lblMsgNumero
            // 
            this.lblMsgNumero.BackColor = System.Drawing.Color.Black;
            this.lblMsgNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMsgNumero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsgNumero.Location = new System.Drawing.Point(3, 3);
            this.lblMsgNumero.Name = "lblMsgNumero";
            this.lblMsgNumero.Size = new System.Drawing.Size(14, 16);
            this.lblMsgNumero.TabIndex = 0;
            this.lblMsgNumero.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ECS900MouseDown);
            // 
            // tmrAggiorna
            // 
            this.tmrAggiorna.Tick += new System.EventHandler(this.tmrAggiorna_Tick);
            // 
            // ECS900InfoKeyCnc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(526, 46);
            this.Controls.Add(this.tlpBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900InfoKeyCnc";
            this.Load += new System.EventHandler(this.ECS900InfoKeyCnc_Load);
            this.tlpBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private ECS900Label lblNumero;
        private ECS900Label lblMsgRecordPP;
        private ECS900Label lblMsgTipo;
        private ECS900Label lblMsgNumero;
        private ECS900Label lblRecordPP;
        private ECS900Label lblTipo;
        private System.Windows.Forms.Timer tmrAggiorna;
    }
}
