/*
 * A dialog looks up an alarm code typed in tbErrorCode and shows its text. Pressing Return in the
 * box and clicking OK both call ECS900MostraTesto, which asks the CNC through Module1.testoallarme
 * for the text lines and writes them, under a header, into the rtb label. The constructor loads
 * two message sets whose IDs are later used for the header and for the title and info labels
 * filled at Load. EXIT only hides the window, handing focus to the parent set through
 * ECS900SetParent if there is one.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace QuabeLix
{
    public partial class ECS900VisualizzaTestoAllarme : ECS900Form
    {
        #region Campi

        private TextBox tbErrorCode;
        private ECS900Pulsante btnOK;
        private Label rtb;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private ECS900Label lblTestoInfo;
        private ECS900Label lblTitolo;
        private ECS900Pulsante btnExit;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// These IDs come from ECS900LoadMessages in the constructor. IDMessaggi serves the title
        /// and info labels, and IDMessaggiVISALLARMI serves the header line.
        /// </summary>
        private int IDMessaggi;
        private int IDMessaggiVISALLARMI;
        private CGestioneMessaggi Messaggi = new CGestioneMessaggi();
        private Form m_pfParent;

        #endregion Campi

        #region Costruttori

        public ECS900VisualizzaTestoAllarme()
        {
            // If InitializeComponent or loading the messages throws, the base form is disposed in
            // finally before the exception propagates.
            bool bInizializzato = false;
            try
            {

                this.InitializeComponent();

                //Inizializzo il gestore File
                this.IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "TESTOALLARME");
                this.IDMessaggiVISALLARMI = Messaggi.ECS900LoadMessages("ECS900", "VISALLARMI");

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
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        //<summary>
        //Mostra in rtb il testo dell'allarme il cui codice e` scritto in tbErrorCode: l'intestazione
        //(VISALLARMI) con il codice, poi le righe del testo lette dal CNC
        //</summary>
        private unsafe void ECS900MostraTesto()
        {
            // TryParse fails on text that is not a whole number or lies outside -32768 to 32767,
            // such as "40000". The label is then emptied without calling the CNC.
            short Codice;
            // Un codice non numerico non ha testo
            if (!short.TryParse(tbErrorCode.Text.Trim(), out Codice))
            {
                rtb.Text = "";
                return;
            }
            // The stack buffer holds 50 rows of 100 shorts. Row i starts at pBuff + i*100, so row
            // 2 begins 200 shorts (400 bytes) in, and each row is read as UTF-16 up to its
            // terminating zero.
            short* pBuff = stackalloc short[50 * 100];
            short NumeroRighe = Module1.testoallarme(Codice, pBuff);
            // The header is message 2838 from the VISALLARMI set, followed by the code and a
            // colon, for example "<message> 123:". Each returned row follows on its own line.
            string Testo = Messaggi.ECS900ReadMessage(IDMessaggiVISALLARMI, 2838) + " " + Codice.ToString() + ":\n";
            for (int i = 0; i < NumeroRighe; i++)
            {
                Testo += new string((char*)(pBuff + i * 100)) + "\n";
            }
            rtb.Text = Testo;
        }

        #endregion Metodi Privati

        #region Component Designer generated code

        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.tbErrorCode = new System.Windows.Forms.TextBox();
            this.btnOK = new QuabeLix.ECS900Pulsante();
            this.rtb = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTestoInfo = new QuabeLix.ECS900Label();
            this.btnExit = new QuabeLix.ECS900Pulsante();
            this.lblTitolo = new QuabeLix.ECS900Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbErrorCode
            // 
            this.tbErrorCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbErrorCode.Font = new System.Drawing.Font("OCRATTRegular", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbErrorCode.Location = new System.Drawing.Point(450, 3);
            this.tbErrorCode.Name = "tbErrorCode";
            this.tbErrorCode.Size = new System.Drawing.Size(141, 28);
            this.tbErrorCode.TabIndex = 1;
            this.tbErrorCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbErrorCode_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.BackColor = System.Drawing.Color.Black;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOK.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnOK.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.ECS900IdentificationControlString = "";
            this.btnOK.ECS900Moveable = false;
            this.btnOK.ECS900PasswordLockable = false;
            this.btnOK.ECS900Resizeable = false;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(594, 0);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 33);
            this.btnOK.TabIndex = 3;
            this.btnOK.TestoPulsante = "OK";
            this.btnOK.ECS900Click += new System.EventHandler(this.btnOK_ECS900Click);
            // 
            // rtb
            // 
            this.rtb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rtb.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb.Location = new System.Drawing.Point(3, 22);
            this.rtb.Name = "rtb";
            this.rtb.Size = new System.Drawing.Size(728, 380);
            this.rtb.TabIndex = 4;
            this.rtb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtb_MouseDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.rtb, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitolo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(734, 442);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnOK, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbErrorCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnExit, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 405);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(728, 34);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblTestoInfo, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.33334F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(441, 28);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // lblTestoInfo
            // 
            this.lblTestoInfo.BackColor = System.Drawing.Color.Black;
            this.lblTestoInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTestoInfo.Location = new System.Drawing.Point(3, 5);
            this.lblTestoInfo.Name = "lblTestoInfo";
            this.lblTestoInfo.Size = new System.Drawing.Size(435, 17);
            this.lblTestoInfo.TabIndex = 8;
            // 
            // btnExit
            // 
            this.btnExit.AutoSize = true;
            this.btnExit.BackColor = System.Drawing.Color.Black;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExit.ComandoDaEseguire = QuabeLix.ECS900Pulsante.eComandiDaEseguire.FREE_CUSTOM_USE;
            this.btnExit.DimensionePulsante = QuabeLix.ECS900Pulsante.eDimensione.MEDIO;
            this.btnExit.ECS900IdentificationControlString = "";
            this.btnExit.ECS900Moveable = false;
            this.btnExit.ECS900PasswordLockable = false;
            this.btnExit.ECS900Resizeable = false;
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Location = new System.Drawing.Point(661, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(67, 33);
            this.btnExit.TabIndex = 5;
            this.btnExit.TestoPulsante = "EXIT";
            this.btnExit.ECS900Click += new System.EventHandler(this.btnExit_ECS900Click);
            // 
            // lblTitolo
            // 
            this.lblTitolo.BackColor = System.Drawing.Color.Black;
            this.lblTitolo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitolo.Location = new System.Drawing.Point(3, 3);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(728, 16);
            this.lblTitolo.TabIndex = 6;
            // 
            // ECS900VisualizzaTestoAllarme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(734, 442);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ECS900IdentificationControlString = "ERRORS_INFO";
            this.ECS900Moveable = true;
            this.ECS900PasswordLockable = true;
            this.ECS900Resizeable = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ECS900VisualizzaTestoAllarme";
            this.Opacity = 1D;
            this.Load += new System.EventHandler(this.ECS900VisualizzaTestoAllarme_Load);
            this.Resize += new System.EventHandler(this.ECS900VisualizzaTestoAllarme_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Metodi pubblici

        //<summary>
        //Nel caso in cui la finestra non sia stata creata come una finestra a se stante, ma sia
        //presente su un'altra finestra(es.ECS900TurboBox) devo passare al control la finestra Parent
        //a cui far riferimento per il Focus
        //</summary>
        public void ECS900SetParent(System.Windows.Forms.Form pfParent)
        {
            // btnExit_ECS900Click gives the focus back to this form; a standalone window has none.
            m_pfParent = pfParent;
        }

        #endregion Metodi pubblici

        #region Gestione Eventi

        private void ECS900VisualizzaTestoAllarme_Resize(System.Object sender, System.EventArgs e)
        {
        }

        private void btnOK_ECS900Click(System.Object sender, System.EventArgs e)
        {
            ECS900MostraTesto();
        }

        private void ECS900VisualizzaTestoAllarme_Load(object sender, EventArgs e)
        {
            // Messages 2867 and 2868 from the TESTOALLARME set fill the info and title labels. The
            // info text is aligned right, towards the code box in the next column.
            lblTestoInfo.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2867);
            lblTitolo.label1.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2868);

            lblTestoInfo.label1.TextAlign = ContentAlignment.MiddleRight;
        }//end function ECS900VisualizzaTestoAllarme_Load

        //<summary>Chiudo la finestra di visualizzazione dell'help</summary>
        private void btnExit_ECS900Click(System.Object sender, System.EventArgs e)
        {
            // Focus goes back to the parent, if one was set, before hiding, so keyboard input is
            // not left on a hidden window.
            if (m_pfParent != null) m_pfParent.Focus();
            this.Hide();
        }

        //<summary>Gestione Drag And Drop del form</summary>
        private void rtb_MouseDown(object sender, MouseEventArgs e)
        {
            // The form itself is passed as sender, so a press on the text area is handled as a
            // press on the form.
            ECS900Form_MouseDown(this, e);
        }
        private void tbErrorCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return runs the same lookup as OK, so a code can be checked without leaving the
                // keyboard.
                ECS900MostraTesto();
            }
        }
        #endregion Gestione Eventi

    }
}
