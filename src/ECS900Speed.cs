/*
 * Shows a speed value as a pair of labels inherited from ECS900DoppiaLabel. Load is the step that
 * fills the labels: label1 gets StringaIniziale, and label2 gets a right-aligned "12345" with
 * SPEED and RPM tooltips. The tooltip container is also created in Load, so Dispose checks it for
 * null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace QuabeLix
{
    public class ECS900Speed : ECS900DoppiaLabel
    {
        public enum eTipoSpeed
        {
            SPEEDEFFETTIVA,
            SPEEDPROGRAMMATA,
            SPEEDMASSIMA
        }
        private double m_dSpeedEffettivaPrecedente;
        private double m_dSpeedProgrammataPrecedente;
        private double m_dSpeedAsseMassimaPrecedente;
        private Int16 m_iIndiceAsseIndipendente;
        private System.ComponentModel.Container components;
        private string StringaInizialeAttr;
        private eTipoSpeed TipoDiSpeedAttr;
        public string StringaUnitaDiMisura;
        private System.Windows.Forms.ToolTip toolTip1;
        public ECS900Speed()
        {
            InitializeComponent();
            m_dSpeedEffettivaPrecedente = -1;
            m_dSpeedProgrammataPrecedente = -1;
            m_dSpeedAsseMassimaPrecedente = -1;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ECS900Speed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "ECS900Speed";
            this.Size = new System.Drawing.Size(454, 33);
            this.Load += new System.EventHandler(this.ECS900Speed_Load);
            this.Resize += new System.EventHandler(this.ECS900Speed_Resize);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        public void ImpostaIndiceAsseIndipendente(Int16 IndiceAsseIndipendente)
        {
            m_iIndiceAsseIndipendente=IndiceAsseIndipendente;
        }

        /// <summary>
        /// Read only in Load, so a value set after the control has loaded does not update label1.
        /// </summary>
        [Category("ECS900")]
        public string StringaIniziale
        {
            get
            {
                return StringaInizialeAttr;
            }
            set
            {
                StringaInizialeAttr = value;
            }
        }
        /// <summary>
        /// A plain stored value; any of the three eTipoSpeed members is accepted.
        /// </summary>
        [Category("ECS900")]
        public eTipoSpeed TipoDiSpeed
        {
            get
            {
                return TipoDiSpeedAttr;
            }
            set
            {
                TipoDiSpeedAttr = value;
            }
        }

        private void ECS900Speed_Resize(object sender, EventArgs e)
        {
        }
        private void ECS900Speed_Load(object sender, EventArgs e)
        {
            label1.Text = StringaIniziale;
            label2.Text = "12345";
            // The ToolTip goes in components, so Dispose releases it.
            components = new System.ComponentModel.Container();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            label2.TextAlign = ContentAlignment.MiddleRight;
            // Delays are in milliseconds: a tooltip appears after 1 s, stays for 5 s, and takes
            // 0.5 s to reappear when moving between the labels; ShowAlways lets it appear even
            // when the form is not active.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.BackColor = Color.Black;
            toolTip1.ForeColor = Color.White;
            toolTip1.SetToolTip(this.label1, "SPEED");
            toolTip1.SetToolTip(this.label2, "RPM");
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null until Load has run, so a control disposed before loading skips
            // this step.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
