/*
 * Shows a panel of environment buttons plus a clock button, and turns button clicks into the
 * control's public events. The host first registers one form per environment through the
 * ImpostaHandleFormato methods. Each click on an environment button then brings that form forward,
 * when one is registered, and raises the matching event with the selector as sender. The clock
 * text is rewritten on Load and on every timer tick. The configurable menu window is built on the
 * first menu click and reused on later clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace QuabeLix
{
    public partial class ECS900SelettoreAmbienti : UserControl
    {
        [Category("ECS900")]
        public event EventHandler EcsMuClick;
        [Category("ECS900")]
        public event EventHandler EcsPlcClick;
        [Category("ECS900")]
        public event EventHandler EcsPrgClick;
        [Category("ECS900")]
        public event EventHandler EcsCfgClick;
        [Category("ECS900")]
        public event EventHandler EcsOrologioClick;
        [Category("ECS900")]
        public event EventHandler EcsHelpClick;
        [Category("ECS900")]
        public event EventHandler EcsMenuConfigurabileClick;

        private ECS900Pulsante btnOrologio;
        private ECS900Pulsante btnAmbientePrg;
        private System.Windows.Forms.Timer TimerOrologio;
        private ECS900Pulsante btnAmbienteMu;
        private ECS900Pulsante btnAmbientePlc;
        private ECS900Pulsante btnAmbienteCfg;
        private ECS900Pulsante btnAmbienteHelp;
        private ECS900Pulsante btnMenu;
        private System.Windows.Forms.ImageList ilIconeOrologio;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Forms registered by the host; each stays null until its setter runs, and while null the
        /// matching click only raises the event.
        /// </summary>
        private System.Windows.Forms.Form pFMU;
        private System.Windows.Forms.Form pFPlc;
        private System.Windows.Forms.Form pFCfg;
        private System.Windows.Forms.Form pFPrg;
        /// <summary>
        /// Created on the first menu click and kept for every later click.
        /// </summary>
        private ECS900MenuConfigurabile pMenuConf;
        private int IDMessaggi;
        private CGestioneMessaggi Messaggi;
        private Int16 m_IndiceIconaAlternativa;

        public ECS900SelettoreAmbienti()
        {
            InitializeComponent();
            m_IndiceIconaAlternativa = 0;
            // Il pulsante del menu configurabile copre quello dell'help: resta nascosto finche'
            // l'host non chiama ECS900MostraPulsanteMenuConfigurabile.
            btnMenu.Visible = false;
        }

        /// <summary>
        /// The timer starts enabled with a 900 ms interval, so each second is normally redrawn at
        /// least once; the timer and the image list belong to components and are released in
        /// Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TimerOrologio = new System.Windows.Forms.Timer(this.components);
            this.btnMenu = new ECS900Pulsante();
            this.btnAmbientePrg = new ECS900Pulsante();
            this.btnAmbienteMu = new ECS900Pulsante();
            this.btnAmbientePlc = new ECS900Pulsante();
            this.btnAmbienteCfg = new ECS900Pulsante();
            this.btnAmbienteHelp = new ECS900Pulsante();
            this.btnOrologio = new ECS900Pulsante();
            this.ilIconeOrologio = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // TimerOrologio
            // 
            this.TimerOrologio.Enabled = true;
            this.TimerOrologio.Interval = 900;
            this.TimerOrologio.Tick += new System.EventHandler(this.TimerOrologio_Tick);
            // 
            // btnMenu
            // 
            this.btnMenu.AutoSize = true;
            this.btnMenu.BackColor = System.Drawing.Color.Black;
            this.btnMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMenu.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.MENU_CONFIGURABILE;
            this.btnMenu.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnMenu.ECS900IdentificationControlString = "";
            this.btnMenu.ECS900Moveable = false;
            this.btnMenu.ECS900PasswordLockable = false;
            this.btnMenu.ECS900Resizeable = false;
            this.btnMenu.ForeColor = System.Drawing.Color.Black;
            this.btnMenu.Location = new System.Drawing.Point(148, 76);
            this.btnMenu.Margin = new System.Windows.Forms.Padding(0);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(70, 67);
            this.btnMenu.TabIndex = 20;
            this.btnMenu.TestoPulsante = "";
            this.btnMenu.ECS900Click += new System.EventHandler(this.btnMenu_ECS900Click);
            // 
            // btnAmbientePrg
            // 
            this.btnAmbientePrg.AutoSize = true;
            this.btnAmbientePrg.BackColor = System.Drawing.Color.Black;
            this.btnAmbientePrg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAmbientePrg.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.AMBIENTEPRG;
            this.btnAmbientePrg.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnAmbientePrg.ECS900IdentificationControlString = "";
            this.btnAmbientePrg.ECS900Moveable = false;
            this.btnAmbientePrg.ECS900PasswordLockable = false;
            this.btnAmbientePrg.ECS900Resizeable = false;
            this.btnAmbientePrg.ForeColor = System.Drawing.Color.Black;
            this.btnAmbientePrg.Location = new System.Drawing.Point(78, 4);
            this.btnAmbientePrg.Margin = new System.Windows.Forms.Padding(0);
            this.btnAmbientePrg.Name = "btnAmbientePrg";
            this.btnAmbientePrg.Size = new System.Drawing.Size(70, 67);
            this.btnAmbientePrg.TabIndex = 18;
            this.btnAmbientePrg.TestoPulsante = null;
            this.btnAmbientePrg.ECS900Click += new System.EventHandler(this.btnAmbientePrg_Click);
            // 
            // btnAmbienteMu
            // 
            this.btnAmbienteMu.AutoSize = true;
            this.btnAmbienteMu.BackColor = System.Drawing.Color.Black;
            this.btnAmbienteMu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAmbienteMu.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.AMBIENTEMU;
            this.btnAmbienteMu.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnAmbienteMu.ECS900IdentificationControlString = "";
            this.btnAmbienteMu.ECS900Moveable = false;
            this.btnAmbienteMu.ECS900PasswordLockable = false;
            this.btnAmbienteMu.ECS900Resizeable = false;
            this.btnAmbienteMu.ForeColor = System.Drawing.Color.Black;
            this.btnAmbienteMu.Location = new System.Drawing.Point(8, 4);
            this.btnAmbienteMu.Margin = new System.Windows.Forms.Padding(0);
            this.btnAmbienteMu.Name = "btnAmbienteMu";
            this.btnAmbienteMu.Size = new System.Drawing.Size(70, 67);
            this.btnAmbienteMu.TabIndex = 17;
            this.btnAmbienteMu.TestoPulsante = null;
            this.btnAmbienteMu.ECS900Click += new System.EventHandler(this.btnAmbienteMu_Click);
            // 
            // btnAmbientePlc
            // 
            this.btnAmbientePlc.AutoSize = true;
            this.btnAmbientePlc.BackColor = System.Drawing.Color.Black;
            this.btnAmbientePlc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAmbientePlc.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.AMBIENTEPLC;
            this.btnAmbientePlc.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnAmbientePlc.ECS900IdentificationControlString = "";
            this.btnAmbientePlc.ECS900Moveable = false;
            this.btnAmbientePlc.ECS900PasswordLockable = false;
            this.btnAmbientePlc.ECS900Resizeable = false;
            this.btnAmbientePlc.ForeColor = System.Drawing.Color.Black;
            this.btnAmbientePlc.Location = new System.Drawing.Point(8, 76);
            this.btnAmbientePlc.Margin = new System.Windows.Forms.Padding(0);
            this.btnAmbientePlc.Name = "btnAmbientePlc";
            this.btnAmbientePlc.Size = new System.Drawing.Size(70, 67);
            this.btnAmbientePlc.TabIndex = 16;
            this.btnAmbientePlc.TestoPulsante = null;
            this.btnAmbientePlc.ECS900Click += new System.EventHandler(this.btnAmbientePlc_Click);
            // 
            // btnAmbienteCfg
            // 
            this.btnAmbienteCfg.AutoSize = true;
            this.btnAmbienteCfg.BackColor = System.Drawing.Color.Black;
            this.btnAmbienteCfg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAmbienteCfg.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.AMBIENTESETUP;
            this.btnAmbienteCfg.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnAmbienteCfg.ECS900IdentificationControlString = "";
            this.btnAmbienteCfg.ECS900Moveable = false;
            this.btnAmbienteCfg.ECS900PasswordLockable = false;
            this.btnAmbienteCfg.ECS900Resizeable = false;
            this.btnAmbienteCfg.ForeColor = System.Drawing.Color.Black;
            this.btnAmbienteCfg.Location = new System.Drawing.Point(78, 76);
            this.btnAmbienteCfg.Margin = new System.Windows.Forms.Padding(0);
            this.btnAmbienteCfg.Name = "btnAmbienteCfg";
            this.btnAmbienteCfg.Size = new System.Drawing.Size(70, 67);
            this.btnAmbienteCfg.TabIndex = 15;
            this.btnAmbienteCfg.TestoPulsante = null;
            this.btnAmbienteCfg.ECS900Click += new System.EventHandler(this.btnAmbienteCfg_Click);
            // 
            // btnAmbienteHelp
            // 
            this.btnAmbienteHelp.AutoSize = true;
            this.btnAmbienteHelp.BackColor = System.Drawing.Color.Black;
            this.btnAmbienteHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAmbienteHelp.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.AMBIENTEHELP;
            this.btnAmbienteHelp.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnAmbienteHelp.ECS900IdentificationControlString = "";
            this.btnAmbienteHelp.ECS900Moveable = false;
            this.btnAmbienteHelp.ECS900PasswordLockable = false;
            this.btnAmbienteHelp.ECS900Resizeable = false;
            this.btnAmbienteHelp.ForeColor = System.Drawing.Color.Black;
            this.btnAmbienteHelp.Location = new System.Drawing.Point(148, 76);
            this.btnAmbienteHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnAmbienteHelp.Name = "btnAmbienteHelp";
            this.btnAmbienteHelp.Size = new System.Drawing.Size(70, 67);
            this.btnAmbienteHelp.TabIndex = 14;
            this.btnAmbienteHelp.TestoPulsante = null;
            this.btnAmbienteHelp.ECS900Click += new System.EventHandler(this.btnAmbienteHelp_Click);
            // 
            // btnOrologio
            // 
            this.btnOrologio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOrologio.AutoSize = true;
            this.btnOrologio.BackColor = System.Drawing.Color.Black;
            this.btnOrologio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOrologio.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.AMBIENTEOROLOGIO;
            this.btnOrologio.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
            this.btnOrologio.ECS900IdentificationControlString = "";
            this.btnOrologio.ECS900Moveable = false;
            this.btnOrologio.ECS900PasswordLockable = false;
            this.btnOrologio.ECS900Resizeable = false;
            this.btnOrologio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOrologio.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnOrologio.Location = new System.Drawing.Point(143, 4);
            this.btnOrologio.Margin = new System.Windows.Forms.Padding(0);
            this.btnOrologio.Name = "btnOrologio";
            this.btnOrologio.Size = new System.Drawing.Size(81, 67);
            this.btnOrologio.TabIndex = 19;
            this.btnOrologio.TestoPulsante = null;
            this.btnOrologio.ECS900Click += new System.EventHandler(this.btnOrologio_Click);
            // 
            // ilIconeOrologio
            // 
            this.ilIconeOrologio.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilIconeOrologio.ImageSize = new System.Drawing.Size(67, 67);
            this.ilIconeOrologio.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // ECS900SelettoreAmbienti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.btnAmbientePrg);
            this.Controls.Add(this.btnAmbienteMu);
            this.Controls.Add(this.btnAmbientePlc);
            this.Controls.Add(this.btnAmbienteCfg);
            this.Controls.Add(this.btnAmbienteHelp);
            this.Controls.Add(this.btnOrologio);
            this.Name = "ECS900SelettoreAmbienti";
            this.Size = new System.Drawing.Size(218, 147);
            this.Load += new System.EventHandler(this.ECS900SelettoreAmbienti_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stato goes straight to Visible, so true shows the five environment buttons and false
        /// hides them; the clock and menu buttons keep their visibility.
        /// </summary>
        public void ECS900NascondiPulsanti(bool Stato)
        {
            btnAmbienteCfg.Visible = Stato;
            btnAmbienteMu.Visible = Stato;
            btnAmbienteHelp.Visible = Stato;
            btnAmbientePlc.Visible = Stato;
            btnAmbientePrg.Visible = Stato;
        }

        public void ECS900ImpostaIconaAlternativa(bool Stato)
        {
            // Only the MU button is affected; the other buttons keep their icons.
            btnAmbienteMu.ECS900ImpostaIconaAlternativa(Stato);
        }
        public void ECS900ImpostaHandleFormatoMU(Form pForm)
        {
            // Calling again replaces the stored form, and passing null turns the MU button back
            // into an event-only button; the other three setters work the same way.
            pFMU = pForm;
        }
        public void ECS900ImpostaHandleFormatoPlc(Form pForm)
        {

            pFPlc = pForm;
        }
        public void ECS900ImpostaHandleFormatoCfg(Form pForm)
        {

            pFCfg = pForm;
        }
        public void ECS900ImpostaHandleFormatoPrg(Form pForm)
        {

            pFPrg = pForm;
        }
        public void ECS900MostraPulsanteMenuConfigurabile()
        {
            btnMenu.Visible=true;
        }
        private void TimerOrologio_Tick(object sender, EventArgs e)
        {
            DisegnoOrologio();
        }

        private void ECS900SelettoreAmbienti_Load(object sender, EventArgs e)
        {
            // L'orologio mostra l'ora subito, senza attendere il primo tick del timer.
            DisegnoOrologio();
        }

        /// <summary>
        /// Scrive ora e data sul pulsante dell'orologio.
        /// </summary>
        private void DisegnoOrologio()
        {
            DateTime Adesso = DateTime.Now;
            // HH is the 24-hour clock, so 9:05:07 PM gives "21:05:07" on the first line; in the
            // second line each "/" becomes the current culture's date separator.
            btnOrologio.TestoPulsante = Adesso.ToString("HH:mm:ss") + "\n" + Adesso.ToString("dd/MM/yy");
        }

        /// <summary>
        /// Porta davanti il form registrato per l'ambiente, se l'host ne ha registrato uno.
        /// </summary>
        private void MostraFormAmbiente(Form pForm)
        {
            // A click on an environment with no registered form skips straight to raising the
            // event.
            if (pForm != null)
            {
                // Show makes a hidden form visible, and BringToFront raises it when it is already
                // visible behind others.
                pForm.Show();
                pForm.BringToFront();
            }
        }

        private void btnAmbienteMu_Click(object sender, EventArgs e)
        {
            MostraFormAmbiente(pFMU);
            // With no subscribers the event is null and nothing is raised; handlers receive the
            // selector, not the inner button, as sender.
            if (EcsMuClick != null)
            {
                EcsMuClick(this, e);
            }
        }

        private void btnAmbientePrg_Click(object sender, EventArgs e)
        {
            MostraFormAmbiente(pFPrg);
            if (EcsPrgClick != null)
            {
                EcsPrgClick(this, e);
            }
        }

        private void btnAmbientePlc_Click(object sender, EventArgs e)
        {
            MostraFormAmbiente(pFPlc);
            if (EcsPlcClick != null)
            {
                EcsPlcClick(this, e);
            }
        }

        private void btnAmbienteCfg_Click(object sender, EventArgs e)
        {
            MostraFormAmbiente(pFCfg);
            if (EcsCfgClick != null)
            {
                EcsCfgClick(this, e);
            }
        }

        private void btnAmbienteHelp_Click(object sender, EventArgs e)
        {
            // Help and clock have no registered form, so their clicks only raise the event.
            if (EcsHelpClick != null)
            {
                EcsHelpClick(this, e);
            }
        }

        private void btnOrologio_Click(object sender, EventArgs e)
        {
            if (EcsOrologioClick != null)
            {
                EcsOrologioClick(this, e);
            }
        }

        /// <summary>
        /// Apre il menu configurabile (creato al primo uso sul form che ospita il selettore).
        /// </summary>
        private void btnMenu_ECS900Click(object sender, EventArgs e)
        {
            if (pMenuConf == null)
            {
                // FindForm returns the form hosting the selector, or null if the control is not
                // yet on a form.
                pMenuConf = new ECS900MenuConfigurabile(this.FindForm(), "");
            }
            pMenuConf.Show();
            pMenuConf.BringToFront();
            if (EcsMenuConfigurabileClick != null)
            {
                EcsMenuConfigurabileClick(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
    }
}
