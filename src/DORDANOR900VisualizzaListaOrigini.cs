/*
 * Shows a list of origins read from Module1.TabellaOrigini, with an Exit button that hides the
 * control. On Load the list view is created once and then reused. Each Load clears it and writes a
 * header row and one row per origin, then adds the list to this control on top of the black panel.
 * Exit hides the control without disposing it, so the list and its rows stay in memory.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace QuabeLix
{
    /// <summary>
    /// Selettore di posizione che mostra la lista espandibile di posizioni dalla lista di Origini
    /// </summary>
    public class DORDANOR900VisualizzaListaOrigini : ECS900UserControl
    {
        private TableLayoutPanel tlpBase;
        private ECS900Pulsante dordaNor900Pulsante2;
        private System.ComponentModel.Container components = null;
        private ECS900ListView m_lOrigini;
        private string m_sNomeFileOrigini;
        /// <summary>
        /// Costruttore di classe
        /// </summary>
        /// <param name="sNomeFileOrigini"></param>
        public DORDANOR900VisualizzaListaOrigini(string sNomeFileOrigini)
        {
            InitializeComponent();
            m_sNomeFileOrigini = sNomeFileOrigini;
        }
        public DORDANOR900VisualizzaListaOrigini()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Codice generato dalla finestra di Progettazione
        private void InitializeComponent()
        {
            tlpBase = new System.Windows.Forms.TableLayoutPanel();
            dordaNor900Pulsante2 = new ECS900Pulsante();
            tlpBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            this.tlpBase.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tlpBase.BackColor = System.Drawing.Color.Black;
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.dordaNor900Pulsante2, 0, 1);
            this.tlpBase.Location = new System.Drawing.Point(1, 1);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.Padding = new System.Windows.Forms.Padding(1);
            this.tlpBase.RowCount = 2;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBase.Size = new System.Drawing.Size(1072, 442);
            this.tlpBase.TabIndex = 0;
            // 
            // dordaNor900Pulsante2
            // 
            this.dordaNor900Pulsante2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dordaNor900Pulsante2.AutoSize = true;
            this.dordaNor900Pulsante2.BackColor = System.Drawing.Color.Black;
            this.dordaNor900Pulsante2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.dordaNor900Pulsante2.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.dordaNor900Pulsante2.DimensionePulsante = ECS900Pulsante.eDimensione.MEDIO;
            this.dordaNor900Pulsante2.ECS900IdentificationControlString = "";
            this.dordaNor900Pulsante2.ECS900Moveable = false;
            this.dordaNor900Pulsante2.ECS900PasswordLockable = false;
            this.dordaNor900Pulsante2.ECS900Resizeable = false;
            this.dordaNor900Pulsante2.Location = new System.Drawing.Point(501, 405);
            this.dordaNor900Pulsante2.Margin = new System.Windows.Forms.Padding(0);
            this.dordaNor900Pulsante2.Name = "dordaNor900Pulsante2";
            this.dordaNor900Pulsante2.Size = new System.Drawing.Size(70, 33);
            this.dordaNor900Pulsante2.TabIndex = 1;
            this.dordaNor900Pulsante2.TestoPulsante = "Exit";
            this.dordaNor900Pulsante2.ECS900Click += new System.EventHandler(this.dordaNor900Pulsante2_ECS900Click);
            // 
            // DORDANOR900VisualizzaListaOrigini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Controls.Add(this.tlpBase);
            this.Name = "DORDANOR900VisualizzaListaOrigini";
            this.Size = new System.Drawing.Size(1074, 444);
            this.Load += new System.EventHandler(this.DORDANOR900VisualizzaListaOrigini_Load);
            tlpBase.ResumeLayout(false);
            tlpBase.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private void DORDANOR900VisualizzaListaOrigini_Load(object sender, EventArgs e)
        {
            // Oggetto che visualizza la lista
            if (m_lOrigini == null)
            {
                // The list is built only on the first Load; later Loads skip this block and reuse
                // the same instance.
                m_lOrigini = new ECS900ListView();
                m_lOrigini.Name = "LISTATIPOQUOTADX";
                m_lOrigini.ECS900Moveable = true;
                // Una riga per origine (in vista a icone le righe andrebbero a capo troncate)
                m_lOrigini.lwLista.View = View.List;
                m_lOrigini.LeggeImpostazioniFinestra();
            }
            // Clearing first stops repeated Loads from adding the same rows twice.
            m_lOrigini.lwLista.Clear();
            // La prima riga viene inserita a titolo di "intestazione"
            m_lOrigini.lwLista.Items.Add("N°        X         Y          Z          A    ");
            System.Int16 Indice=0;
                // Carica la lista delle origini letta dal CNC (X Y Z A di ogni origine)
                for (Indice = 0; Indice < Module1.TabellaOrigini.GetLength(0); Indice++)
                {
                // Table columns 0 to 3 hold X, Y, Z and A, so the table needs at least four
                // columns. InvariantCulture keeps the dot as the decimal separator, so index 2
                // with values 10.5, 0, -3.25 and 90 gives "2  10.500  0.000  -3.250  90.000". With
                // zero rows, only the header is shown.
                m_lOrigini.lwLista.Items.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}  {1:F3}  {2:F3}  {3:F3}  {4:F3}", Indice,
                    Module1.TabellaOrigini[Indice, 0], Module1.TabellaOrigini[Indice, 1], Module1.TabellaOrigini[Indice, 2], Module1.TabellaOrigini[Indice, 3]));
            }
            // BringToFront then puts the list above tlpBase, which fills this control.
            this.Controls.Add(m_lOrigini);

            // BringToFront
            m_lOrigini.BringToFront();
            ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");

            //Controlla se l'oggetto è visibile o meno
            if (m_lOrigini.Visible == false)
            {
                m_lOrigini.Visible = true;
            }
        }

        /// <summary>
        /// Exit: chiude la lista delle origini
        /// </summary>
        private void dordaNor900Pulsante2_ECS900Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
