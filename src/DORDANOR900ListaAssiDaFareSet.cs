/*
 * Panel listing the axes that Module1 marks in AsseDaFareSet, so the operator can pick one and
 * send its index to the CNC. Aggiorna is the refresh entry point: it reads mode, automatic-form
 * value, run and alarm flags from Module1, rebuilds the list through CompilaListaAssiDaFareSet and
 * shows or hides the panel. m_uModoPrecedente and m_iOldNumeroDiAssiDaFareSet carry the previous
 * call's mode and count, so the panel reappears only when the 0x10 mode is entered, the count
 * changes, or the automatic-form value is 0x93. Confirm asks the base class for permission before
 * sending; cancel only hides.
 */
namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class DORDANOR900ListaAssiDaFareSet : ECS900UserControl
    {
        private ListBox lbAssiDaSettare;
        private ECS900Pulsante btnConfermaSelezione;
        private ECS900Pulsante btnAnnulla;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private IContainer components;
        private int IDMessaggi;
        private CGestioneMessaggi Messaggi = new CGestioneMessaggi();
        private int NumeroAssiDaFareSet;
        private int NumeroAssiConfigurati;
        private ushort m_uModoPrecedente;
        private short m_iOldNumeroDiAssiDaFareSet;

        public DORDANOR900ListaAssiDaFareSet()
        {
            bool bInizializzato = false;
            try
            {
                // Messages must be loaded before InitializeComponent, because it reads both button
                // captions through IDMessaggi.
                this.IDMessaggi = this.Messaggi.ECS900LoadMessages("DORDANOR900", "LISTAASSISET");
                this.InitializeComponent();
                this.m_iOldNumeroDiAssiDaFareSet = 0;
                this.m_uModoPrecedente = 0;
                bInizializzato = true;
            }
            finally
            {
                if (!bInizializzato)
                {
                    base.Dispose(true);
                }
            }
        }

        public void Aggiorna()
        {
            ushort uModo;
            bool bInAllarme;
            bool bInMarcia = false;
            int numeroAssiDaFareSet = 0;
            ushort uFormAutomatici;
            bInAllarme = false;
            // If a Module1 read throws, the mode falls back to 0x10 with form value 0, and the run
            // and alarm flags keep only what was read before the throw, so the list path is still
            // taken when they stayed false.
            try
            {
                uModo = Module1.modocnc();
                uFormAutomatici = (ushort) Module1.GesFormAutomatici();
                bInMarcia = Module1.cn_inrun() == 1;
                bInAllarme = Module1.cn_inalt() == 1;
            }
            catch (Exception)
            {
                uModo = 0x10;
                uFormAutomatici = 0;
            }
            // An alarm, running or not, also resets the remembered mode and count, so the next
            // refresh without alarm in the 0x10 mode counts as a fresh entry and shows the panel
            // if axes remain; running without alarm only hides.
            if (!bInMarcia)
            {
                if (!bInAllarme)
                {
                    // Outside the 0x10 mode the panel hides but the mode is still remembered, so a
                    // later switch into the 0x10 mode satisfies the first test below.
                    if ((uModo & 0x10) == 0)
                    {
                        this.m_uModoPrecedente = uModo;
                        this.Visible = false;
                    }
                    else
                    {
                        // The previous count is saved before the list is rebuilt, since the
                        // rebuild overwrites NumeroAssiDaFareSet.
                        this.m_iOldNumeroDiAssiDaFareSet = (short) this.NumeroAssiDaFareSet;
                        this.CompilaListaAssiDaFareSet(uModo);
                        numeroAssiDaFareSet = this.NumeroAssiDaFareSet;
                        if (numeroAssiDaFareSet > 0)
                        {
                            // Example: last mode had 0x10, count was 2 and is still 2, form value
                            // not 0x93: no test holds, so a panel hidden by Annulla stays hidden
                            // until the count changes or the mode leaves and re-enters 0x10.
                            if ((((this.m_uModoPrecedente & 0x10) == 0) || (uFormAutomatici == 0x93)) || (this.m_iOldNumeroDiAssiDaFareSet != numeroAssiDaFareSet))
                            {
                                if (!this.Visible)
                                {
                                    this.Visible = true;
                                }
                            }
                        }
                        else if (this.Visible)
                        {
                            // No axes left to set, so the panel is hidden even if the operator
                            // left it open.
                            this.Hide();
                        }
                        this.m_uModoPrecedente = uModo;
                    }
                }
                else
                {
                    this.m_iOldNumeroDiAssiDaFareSet = 0;
                    this.m_uModoPrecedente = 0;
                    this.Visible = false;
                }
            }
            else if (bInAllarme)
            {
                this.m_iOldNumeroDiAssiDaFareSet = 0;
                this.m_uModoPrecedente = 0;
                this.Visible = false;
            }
            else
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// Appends with no duplicate check; CompilaListaAssiDaFareSet clears the list before
        /// adding.
        /// </summary>
        public void AggiungiAsseAllaLista(string NomeAsse)
        {
            this.lbAssiDaSettare.Items.Add(NomeAsse);
        }

        /// <summary>
        /// Mouse-down on the list and both layout panels is routed here so presses on child
        /// controls reach the same base-class handler as presses on the control itself.
        /// </summary>
        private void All_MouseDown(object sender, MouseEventArgs e)
        {
            base.ECS900UserControl_MouseDown(sender, e);
        }

        /// <summary>
        /// Fills the control with a vertical gradient from col1 at the bottom edge to col2 at the
        /// top; equal positions and factors give a linear ramp, e.g. 40% of the way up the colour
        /// is 40% col2 and 60% col1.
        /// </summary>
        private void BlendForm(PaintEventArgs e, Color col1, Color col2)
        {
            PointF ptInizio = new PointF(0f, base.Height);
            PointF ptFine = new PointF(0f, 0f);
            float[] aPosizioni = new float[6];
            aPosizioni[0] = 0f;
            aPosizioni[1] = 0.2f;
            aPosizioni[2] = 0.4f;
            aPosizioni[3] = 0.6f;
            aPosizioni[4] = 0.8f;
            aPosizioni[5] = 1f;
            Blend blend = new Blend();
            blend.Positions = aPosizioni;
            blend.Factors = aPosizioni;
            LinearGradientBrush brush = new LinearGradientBrush(ptInizio, ptFine, col1, col2);
            brush.Blend = blend;
            e.Graphics.FillRectangle(brush, 0, 0, base.Width, base.Height);
            brush.Dispose();
        }

        private void btnAnnulla_DORDANOR900MouseClick(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Conferma: l'asse selezionato nella lista viene inviato al CNC come asse selezionato,
        /// poi il pannello si nasconde. Funzione protetta da password.
        /// </summary>
        private void btnConfermaSelezione_DORDANOR900MouseClick(object sender, EventArgs e)
        {
            if (!base.ECS900RichiestaPermessoAvvioProcedura())
            {
                return;
            }
            // Nothing is sent without a selection, but the panel still hides. IndexOf finds the
            // name in Module1.NomeAsse, so the sent value is the axis position there, not the row:
            // with distinct names and only axes 1 and 3 to set, the second row sends 3.
            if (this.lbAssiDaSettare.SelectedIndex >= 0)
            {
                Module1.InviaIndiceAsseSelezionato(Array.IndexOf(Module1.NomeAsse, this.lbAssiDaSettare.SelectedItem));
            }
            this.Hide();
        }

        /// <summary>
        /// Riempie la lista con i nomi degli assi che il CNC indica ancora da fare set e ne
        /// memorizza il numero.
        /// </summary>
        private void CompilaListaAssiDaFareSet(ushort modo)
        {
            // La lista si ricompila a ogni aggiornamento: l'asse scelto dall'operatore resta scelto
            object AsseSelezionato = this.lbAssiDaSettare.SelectedItem;
            // The list is rebuilt from scratch on each call, and NumeroAssiDaFareSet is recounted
            // from zero to match it.
            this.SvuotaLista();
            this.NumeroAssiConfigurati = Module1.NumeroAssiConfigurati;
            this.NumeroAssiDaFareSet = 0;
            for (int i = 0; i < this.NumeroAssiConfigurati; i++)
            {
                if (Module1.AsseDaFareSet[i])
                {
                    this.AggiungiAsseAllaLista(Module1.NomeAsse[i]);
                    this.NumeroAssiDaFareSet++;
                }
            }
            // If the previously chosen axis is no longer listed, or nothing was chosen, no item
            // matches and the selection ends up empty.
            this.lbAssiDaSettare.SelectedItem = AsseSelezionato;
        }
  private void InitializeComponent()
        {
            this.lbAssiDaSettare = new System.Windows.Forms.ListBox();
            this.btnConfermaSelezione = new QuabeLix.ECS900Pulsante();
            this.btnAnnulla = new QuabeLix.ECS900Pulsante();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAssiDaSettare
            // 
            this.lbAssiDaSettare.BackColor = System.Drawing.Color.Black;
            this.lbAssiDaSettare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAssiDaSettare.ForeColor = System.Drawing.Color.White;
            this.lbAssiDaSettare.FormattingEnabled = true;
            this.lbAssiDaSettare.Location = new System.Drawing.Point(13, 13);
            this.lbAssiDaSettare.Name = "lbAssiDaSettare";
            this.lbAssiDaSettare.Size = new System.Drawing.Size(157, 212);
            this.lbAssiDaSettare.TabIndex = 0;
            this.lbAssiDaSettare.MouseDown += new System.Windows.Forms.MouseEventHandler(this.All_MouseDown);
            // 
            // btnConfermaSelezione
            // 
            this.btnConfermaSelezione.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfermaSelezione.AutoSize = true;
            
            this.btnConfermaSelezione.BackColor = System.Drawing.Color.Black;
            this.btnConfermaSelezione.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConfermaSelezione.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnConfermaSelezione.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnConfermaSelezione.ECS900IdentificationControlString = "";
            this.btnConfermaSelezione.ECS900Moveable = false;
            this.btnConfermaSelezione.ECS900PasswordLockable = false;
            this.btnConfermaSelezione.ECS900Resizeable = false;
            this.btnConfermaSelezione.Font = new System.Drawing.Font("HandelGotDLig", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfermaSelezione.ForeColor = System.Drawing.Color.Black;
            this.btnConfermaSelezione.Location = new System.Drawing.Point(0, 4);
            this.btnConfermaSelezione.Margin = new System.Windows.Forms.Padding(0);
            this.btnConfermaSelezione.Name = "btnConfermaSelezione";
            this.btnConfermaSelezione.Size = new System.Drawing.Size(78, 33);
            this.btnConfermaSelezione.TabIndex = 0x2c;
            this.btnConfermaSelezione.TestoPulsante = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 0xbb7);
            this.btnConfermaSelezione.ECS900Click += new System.EventHandler(this.btnConfermaSelezione_DORDANOR900MouseClick);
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
            this.btnAnnulla.Font = new System.Drawing.Font("HandelGotDLig", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnnulla.ForeColor = System.Drawing.Color.Black;
            this.btnAnnulla.Location = new System.Drawing.Point(78, 4);
            this.btnAnnulla.Margin = new System.Windows.Forms.Padding(0);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(78, 33);
            this.btnAnnulla.TabIndex = 0x2d;
            this.btnAnnulla.TestoPulsante = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 0xbb8);
            this.btnAnnulla.ECS900Click += new System.EventHandler(this.btnAnnulla_DORDANOR900MouseClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbAssiDaSettare, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 82.75862F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.24138F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(183, 286);
            this.tableLayoutPanel1.TabIndex = 46;
            this.tableLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.All_MouseDown);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnAnnulla, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnConfermaSelezione, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(13, 241);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(157, 42);
            this.tableLayoutPanel2.TabIndex = 0;
            this.tableLayoutPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.All_MouseDown);
            // 
            // DORDANOR900ListaAssiDaFareSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tableLayoutPanel1);
            this.ECS900IdentificationControlString = "SET_AXES_LIST";
            this.ECS900Moveable = true;
            this.ECS900PasswordLockable = true;
            this.ECS900Resizeable = true;
            this.Name = "DORDANOR900ListaAssiDaFareSet";
            this.Size = new System.Drawing.Size(183, 286);
            this.Load += new System.EventHandler(this.DORDANOR900ListaAssiDaFareSet_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DORDANOR900ListaAssiDaFareSet_Paint);
            this.Resize += new System.EventHandler(this.DORDANOR900ListaAssiDaFareSet_Resize);
            this.Enter += new System.EventHandler(this.DORDANOR900ListaAssiDaFareSet_Enter);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Brought to front only when visible, so entering a hidden panel does not raise it.
        /// </summary>
        private void DORDANOR900ListaAssiDaFareSet_Enter(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.BringToFront();
                ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + base.Name + " ha richiesto il BringToFront()");
            }
        }

        /// <summary>
        /// The list font is set here at 24 point rather than in InitializeComponent; outside the
        /// designer the list is filled at once so it is populated before the first Aggiorna.
        /// </summary>
        private void DORDANOR900ListaAssiDaFareSet_Load(object sender, EventArgs e)
        {
            this.lbAssiDaSettare.Font = new Font("OCRATTRegular", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.BackColor = Color.Black;
            if (!base.DesignMode)
            {
                this.CompilaListaAssiDaFareSet(0);
            }
        }

        private void DORDANOR900ListaAssiDaFareSet_Paint(object sender, PaintEventArgs e)
        {
            // Passed bottom colour first, so the panel is black at the bottom and dark orange at
            // the top.
            Color coloreAlto = Color.DarkOrange;
            Color coloreBasso = Color.Black;
            this.BlendForm(e, coloreBasso, coloreAlto);
        }

        private void DORDANOR900ListaAssiDaFareSet_Resize(object sender, EventArgs e)
        {
            // The gradient depends on Height, so the whole control is repainted on every resize.
            base.Invalidate();
        }


        public void SvuotaLista()
        {
            this.lbAssiDaSettare.Items.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
