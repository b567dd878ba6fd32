using System;

namespace QuabeLix {
    public partial class ECS900InfoG {
        /// <summary>
        /// Simple constructor
        /// </summary>
        public ECS900InfoG() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up resources used
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                try {
                    if(components != null)
                        components.Dispose();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        #region Designer auto generated code

        private System.ComponentModel.IContainer components;

        private ECS900VisualizzazioneFunzioniG ECS900VisualizzazioneFunzioniG1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Initialization code needed with the designer
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ECS900VisualizzazioneFunzioniG1 = new QuabeLix.ECS900VisualizzazioneFunzioniG();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.ECS900VisualizzazioneFunzioniG1.AutoSize = true;
            this.ECS900VisualizzazioneFunzioniG1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ECS900VisualizzazioneFunzioniG1.Location = new System.Drawing.Point(0, 0);
            this.ECS900VisualizzazioneFunzioniG1.Name = "ECS900VisualizzazioneFunzioniG1";
            this.ECS900VisualizzazioneFunzioniG1.Size = new System.Drawing.Size(399, 76);
            this.ECS900VisualizzazioneFunzioniG1.TabIndex = 0;
            this.ECS900VisualizzazioneFunzioniG1.ECS900MouseDown += new System.Windows.Forms.MouseEventHandler(this.ECS900VisualizzazioneFunzioniG1_ECS900MouseDown);
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.ECS900VisualizzazioneFunzioniG1);
            this.ECS900IdentificationControlString = "G_FUNCTION_INFO";
            this.ECS900Moveable = true;
            this.ECS900Resizeable = true;
            this.Name = "ECS900InfoG";
            this.Size = new System.Drawing.Size(399, 76);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
