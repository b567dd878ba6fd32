namespace QuabeLix
{
    partial class ECS900DisableTouchScreen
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
            this.components = new System.ComponentModel.Container();
            this.DisableTimer = new System.Windows.Forms.Timer(this.components);
            this.lblTempo = new QuabeLix.ECS900Label();
            this.SuspendLayout();
            // 
            // DisableTimer
            // 
            this.DisableTimer.Interval = 1000;
            this.DisableTimer.Tick += new System.EventHandler(this.DisableTimer_Tick);
            // 
            // lblTempo
            // 
            // Trasparente: il conto alla rovescia si legge sul grigio (testo bianco) e sul giallo (testo nero)
            this.lblTempo.BackColor = System.Drawing.Color.Transparent;
            this.lblTempo.ForeColor = System.Drawing.Color.White;
            this.lblTempo.Location = new System.Drawing.Point(61, 136);
            this.lblTempo.Name = "lblTempo";
            this.lblTempo.Size = new System.Drawing.Size(906, 460);
            this.lblTempo.TabIndex = 0;
            // 
            // ECS900DisableTouchScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.lblTempo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900DisableTouchScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.ECS900DisableTouchScreen_Load);
            this.Activated += new System.EventHandler(this.ECS900DisableTouchScreen_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ECS900DisableTouchScreen_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private QuabeLix.ECS900Label lblTempo;
        private System.Windows.Forms.Timer DisableTimer;
    }
}
