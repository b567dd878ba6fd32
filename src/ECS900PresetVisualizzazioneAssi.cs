/*
 * A borderless, movable dialog lets the operator choose, for each axis the CNC has configured,
 * whether it is shown and at which position from 1 to N. The constructor builds one checkbox and
 * one numbered combo per axis in tlpAssi, presets them from the AxisPositionDisplayNN entries of
 * the configuration file, and sizes the window to the axis count. OK and Exit both hide the
 * window, give focus back to the parent form passed in, and raise ECS900AssiRiconfigurati with
 * true or false. The chosen state stays in the two public control arrays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace QuabeLix
{
    public partial class ECS900PresetVisualizzazioneAssi : ECS900Form
    {
        #region Dichiarazione Eventi

        // Define a delegate
        public delegate void ECS900EventHandler(bool bRiconfigurati);

        #endregion

        #region campi

        private TableLayoutPanel tlpAssi;
        private TableLayoutPanel tlpFinestra;
        private TableLayoutPanel tlpPulsanti;
        private ECS900Pulsante btnAnnulla;
        private ECS900Pulsante btnConferma;
        private System.ComponentModel.Container components = null;
        [Category("ECS900")]
        public CheckBox[] m_cbStatoVisualizzazioneAsse;
        [Category("ECS900")]
        public ComboBox[] m_lbOrdineVisualizzazioneAsse;
        private ECS900EventHandler m_ECS900AssiRiconfigurati;
        private short NumeroAssiConfigurati;
        /// <summary>
        /// This form receives focus when either button closes the window. It must not be null,
        /// because both buttons call Focus on it.
        /// </summary>
        private Form m_pFParent;
        private short Altezza;
        private short Larghezza;

        #endregion campi

        #region Costruttori
        public ECS900PresetVisualizzazioneAssi(System.Windows.Forms.Form pfParent)
        {
            // If InitializeComponent or the preset step throws, for example on a non-numeric
            // AxisIndex, the flag stays false and the base form is disposed before the exception
            // leaves the constructor.
            bool blnFatto = false;

            try
            {
                InitializeComponent();

                m_pFParent = pfParent;

                ECS900ImpostaPreselezione();

                blnFatto = true;
            }
            finally
            {
                if (blnFatto == false)
                {
                    base.Dispose(true);
                }
            }
        }//end costruttore

        #endregion Costruttori

        #region Metodi Privati

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally { base.Dispose(true); }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        #endregion Metodi Privati

        #region Component Designer generated code

        #region Properties

        [Category("ECS900")]

        //<summary>
        // Evento ECS900AssiRiconfigurati
        // Scatta in chiusura finestra in caso di riconfigurazione degli assi
        //</summary>
        public event ECS900EventHandler ECS900AssiRiconfigurati
        {
            // Synchronized locks the instance, so concurrent subscribes or unsubscribes cannot
            // lose a handler while the delegates are combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ECS900AssiRiconfigurati = (ECS900EventHandler)Delegate.Combine(m_ECS900AssiRiconfigurati, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ECS900AssiRiconfigurati = (ECS900EventHandler)Delegate.Remove(m_ECS900AssiRiconfigurati, value);
            }
        }
        #endregion Properties

        // Metodo richiesto da Progettazione: non modificare il contenuto del metodo
        // con l'editor di codice.
        private void InitializeComponent()
        {
            this.tlpAssi = new System.Windows.Forms.TableLayoutPanel();
            this.tlpFinestra = new System.Windows.Forms.TableLayoutPanel();
            this.tlpPulsanti = new System.Windows.Forms.TableLayoutPanel();
            this.btnAnnulla = new QuabeLix.ECS900Pulsante();
            this.btnConferma = new QuabeLix.ECS900Pulsante();
            this.tlpFinestra.SuspendLayout();
            this.tlpPulsanti.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpAssi
            // 
            this.tlpAssi.ColumnCount = 2;
            this.tlpAssi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAssi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAssi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAssi.Location = new System.Drawing.Point(3, 3);
            this.tlpAssi.Name = "tlpAssi";
            this.tlpAssi.RowCount = 1;
            this.tlpAssi.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAssi.Size = new System.Drawing.Size(150, 24);
            this.tlpAssi.TabIndex = 17;
            this.tlpAssi.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TC_MouseDown);
            // 
            // tlpFinestra
            // 
            this.tlpFinestra.BackColor = System.Drawing.Color.Black;
            this.tlpFinestra.ColumnCount = 1;
            this.tlpFinestra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFinestra.Controls.Add(this.tlpPulsanti, 0, 1);
            this.tlpFinestra.Controls.Add(this.tlpAssi, 0, 0);
            this.tlpFinestra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFinestra.Location = new System.Drawing.Point(1, 1);
            this.tlpFinestra.Margin = new System.Windows.Forms.Padding(1);
            this.tlpFinestra.Name = "tlpFinestra";
            this.tlpFinestra.RowCount = 2;
            this.tlpFinestra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFinestra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpFinestra.Size = new System.Drawing.Size(156, 70);
            this.tlpFinestra.TabIndex = 19;
            this.tlpFinestra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TC_MouseDown);
            // 
            // tlpPulsanti
            // 
            this.tlpPulsanti.ColumnCount = 2;
            this.tlpPulsanti.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPulsanti.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPulsanti.Controls.Add(this.btnAnnulla, 1, 0);
            this.tlpPulsanti.Controls.Add(this.btnConferma, 0, 0);
            this.tlpPulsanti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPulsanti.Location = new System.Drawing.Point(0, 30);
            this.tlpPulsanti.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPulsanti.Name = "tlpPulsanti";
            this.tlpPulsanti.RowCount = 1;
            this.tlpPulsanti.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPulsanti.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpPulsanti.Size = new System.Drawing.Size(156, 40);
            this.tlpPulsanti.TabIndex = 18;
            this.tlpPulsanti.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TC_MouseDown);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAnnulla.AutoSize = true;
            this.btnAnnulla.BackColor = System.Drawing.Color.Black;
            this.btnAnnulla.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAnnulla.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnAnnulla.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnAnnulla.ECS900IdentificationControlString = "";
            this.btnAnnulla.ECS900Moveable = false;
            this.btnAnnulla.ECS900PasswordLockable = false;
            this.btnAnnulla.ECS900Resizeable = false;
            this.btnAnnulla.Location = new System.Drawing.Point(82, 2);
            this.btnAnnulla.Margin = new System.Windows.Forms.Padding(0);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(70, 33);
            this.btnAnnulla.TabIndex = 17;
            this.btnAnnulla.TestoPulsante = "Exit";
            this.btnAnnulla.ECS900Click += new System.EventHandler(this.btnAnnulla_ECS900Click);
            // 
            // btnConferma
            // 
            this.btnConferma.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConferma.AutoSize = true;
            this.btnConferma.BackColor = System.Drawing.Color.Black;
            this.btnConferma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConferma.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnConferma.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnConferma.ECS900IdentificationControlString = "";
            this.btnConferma.ECS900Moveable = false;
            this.btnConferma.ECS900PasswordLockable = false;
            this.btnConferma.ECS900Resizeable = false;
            this.btnConferma.Location = new System.Drawing.Point(4, 2);
            this.btnConferma.Margin = new System.Windows.Forms.Padding(0);
            this.btnConferma.Name = "btnConferma";
            this.btnConferma.Size = new System.Drawing.Size(70, 33);
            this.btnConferma.TabIndex = 16;
            this.btnConferma.TestoPulsante = "OK";
            this.btnConferma.ECS900Click += new System.EventHandler(this.btnConferma_ECS900MouseClick);
            // 
            // ECS900PresetVisualizzazioneAssi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(158, 72);
            this.Controls.Add(this.tlpFinestra);
            this.ECS900IdentificationControlString = "PRESET_AXES_ORDER_AND_SHOW";
            this.ECS900Moveable = true;
            this.ECS900Resizeable = false;
            this.ECS900PasswordLockable = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900PresetVisualizzazioneAssi";
            this.Opacity = 1D;
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Load += new System.EventHandler(this.ECS900PresetVisualizzazioneAssi_Load);
            this.tlpFinestra.ResumeLayout(false);
            this.tlpPulsanti.ResumeLayout(false);
            this.tlpPulsanti.PerformLayout();
            this.ResumeLayout(false);

        }


        protected void raise_ECS900AssiRiconfigurati(bool bRiconfigurati)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot turn the invocation into a null call.
            ECS900EventHandler eventHandler = this.m_ECS900AssiRiconfigurati;
            if (eventHandler != null)
            {
                eventHandler(bRiconfigurati);
            }
        }

        private void btnConferma_ECS900MouseClick(System.Object sender, System.EventArgs e)
        {
            // The window is only hidden, not disposed, so its controls keep the choices and it can
            // be shown again. Subscribers receive true.
            this.Hide();

            m_pFParent.Focus();
            raise_ECS900AssiRiconfigurati(true);
        }

        private void ECS900PresetVisualizzazioneAssi_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Per ogni asse configurato nel CNC una casella (nome dell'asse, visualizzato o no) e una
        /// scelta del numero d'ordine (1..N), preimpostate dal file di configurazione: la
        /// posizione P mostra l'asse AxisIndex, di default tutti nell'ordine del CNC.
        /// </summary>
        private void ECS900ImpostaPreselezione()
        {
            // The arrays are indexed by axis number, not by display position. Row i of tlpAssi
            // holds axis i's checkbox and a combo listing "1" to "N".
            NumeroAssiConfigurati = (short)Module1.NumeroAssiConfigurati;
            m_cbStatoVisualizzazioneAsse = new CheckBox[NumeroAssiConfigurati];
            m_lbOrdineVisualizzazioneAsse = new ComboBox[NumeroAssiConfigurati];
            tlpAssi.RowCount = NumeroAssiConfigurati;
            for (short i = 0; i < NumeroAssiConfigurati; i++)
            {
                m_cbStatoVisualizzazioneAsse[i] = new CheckBox();
                m_cbStatoVisualizzazioneAsse[i].Dock = DockStyle.Fill;
                m_cbStatoVisualizzazioneAsse[i].ForeColor = Color.White;
                m_cbStatoVisualizzazioneAsse[i].Text = Module1.NomeAsse[i];
                m_cbStatoVisualizzazioneAsse[i].CheckedChanged += new EventHandler(cb_CheckedChanged);
                m_lbOrdineVisualizzazioneAsse[i] = new ComboBox();
                m_lbOrdineVisualizzazioneAsse[i].Dock = DockStyle.Fill;
                for (short j = 1; j <= NumeroAssiConfigurati; j++)
                {
                    m_lbOrdineVisualizzazioneAsse[i].Items.Add(j.ToString());
                }
                m_lbOrdineVisualizzazioneAsse[i].TextChanged += new EventHandler(lb_TextChanged);
                tlpAssi.Controls.Add(m_cbStatoVisualizzazioneAsse[i], 0, i);
                tlpAssi.Controls.Add(m_lbOrdineVisualizzazioneAsse[i], 1, i);
            }
            // Position P is read from key AxisPositionDisplayPP; for example, P=3 gives
            // AxisPositionDisplay03. A missing or empty AxisIndex maps the position to axis P, and
            // the axis found gets combo text P+1. With three axes and AxisIndex "2" under
            // AxisPositionDisplay00, axis 2's combo shows "1".
            for (short Posizione = 0; Posizione < NumeroAssiConfigurati; Posizione++)
            {
                string sIndiceAsse = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("AxisPositionDisplay" + Posizione.ToString("00"), "AxisIndex");
                string sAsseVisibile = CWinvisConfigFile.ECS900ReadWinvisConfigFileElement("AxisPositionDisplay" + Posizione.ToString("00"), "AxisVisible");
                short Asse = String.IsNullOrEmpty(sIndiceAsse) ? Posizione : Convert.ToInt16(sIndiceAsse);
                m_lbOrdineVisualizzazioneAsse[Asse].Text = (Posizione + 1).ToString();
                // Any value other than exactly "False", including a missing entry, leaves the axis
                // shown.
                m_cbStatoVisualizzazioneAsse[Asse].Checked = (sAsseVisibile != "False");
                // This is called directly because assigning Checked its current value, such as
                // false on a new checkbox, raises no CheckedChanged, and the axis would get no
                // colour.
                cb_CheckedChanged(m_cbStatoVisualizzazioneAsse[Asse], EventArgs.Empty);
            }
            //Una riga di 30 punti per asse (casella alta 24 piu' i margini) sopra i pulsanti
            Larghezza = 158;
            // For four axes this gives 4*30+48 = 168 pixels, with the width fixed at 158.
            Altezza = (short)(NumeroAssiConfigurati * 30 + 48);
            // Dimensione fissata qui: con AutoSize Mono non stende tlpFinestra sulla finestra
            AutoSize = false;
            ClientSize = new Size(Larghezza, Altezza);
        }

        #endregion Component Designer generated code

        #region Component Designer generated code

        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbAsse = (CheckBox)sender;

            // Green marks a shown axis and red a hidden one. The same handler serves every
            // checkbox and the preset loop.
            if (cbAsse.Checked)
            {
                cbAsse.BackColor = Color.Green;
            }
            else
            {
                cbAsse.BackColor = Color.Red;
            }
        }

        #endregion Component Designer generated code

        #region Component Designer generated code

        private void btnAnnulla_ECS900Click(object sender, EventArgs e)
        {
            this.Hide();

            m_pFParent.Focus();
            // The controls are left as the operator set them; subscribers only receive false.
            raise_ECS900AssiRiconfigurati(false);
        }

        #endregion Component Designer generated code

        #region Component Designer generated code

        private void TC_MouseDown(object sender, MouseEventArgs e)
        {
            // The panels cover the whole client area, so mouse presses land on them rather than on
            // the form. They are forwarded to ECS900Form_MouseDown with the panel as sender.
            ECS900Form_MouseDown(sender, e);
        }

        #endregion Component Designer generated code

        #region Component Designer generated code

        private void lb_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbOrdine;

            short indice = 0;

            cmbOrdine = (ComboBox)sender;

            // Typed text is kept only if it is a substring of some item. With items "1" to "12",
            // "2" matches and stays, while "20" matches none and is cleared. Clearing raises
            // TextChanged again, and the empty text then matches the first item at index 0, so it
            // stops. With no items, any text is cleared.
            if (indice < cmbOrdine.Items.Count)
            {
                do
                {
                    if (cmbOrdine.Items[indice].ToString().IndexOf(cmbOrdine.Text, 0) >= 0)
                    {
                        return;
                    }
                    indice = Convert.ToInt16(indice + 1);
                } while (!(indice >= cmbOrdine.Items.Count));
            }

            cmbOrdine.Text = "";
        }
        #endregion Component Designer generated code
    }
}
