/*
 * Shows a small borderless window with the execution time and the estimated time of the part
 * program, both read from Module1. Load replaces the designer's placeholder captions with texts
 * from the message catalog, and a 300 ms timer rewrites the two value labels on each tick. Mouse
 * presses on the panel and on every label are forwarded to the form's own handling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;


namespace QuabeLix
{
    /// <summary>
    /// Summary description for ECS900VisualizzazioneTempiPartProgram.
    /// </summary>
    public partial class ECS900VisualizzazioneTempiPartProgram : ECS900Form
    {
        /// <summary>
        /// Two-by-two grid: captions go in column 0 and values in column 1, with the execution time
        /// in row 0 and the estimated time in row 1.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblLabelValoreTempoStimato;
        private System.Windows.Forms.Label lblValoreTempoEsecuzione;
        private System.Windows.Forms.Label lblLabelTempoEsecuzione;
        private System.Windows.Forms.Timer tmrAggiornamento;
        private System.Windows.Forms.Label lblValoreTempoStimato;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // ID messaggi
        int IDMessaggi;
        // gestione messaggi
        CGestioneMessaggi Messaggi = new CGestioneMessaggi();

        private System.ValueType oldTime;


        public ECS900VisualizzazioneTempiPartProgram()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null) components.Dispose();
                }
            }
            finally
            {

                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblValoreTempoStimato = new System.Windows.Forms.Label();
            this.lblLabelValoreTempoStimato = new System.Windows.Forms.Label();
            this.lblValoreTempoEsecuzione = new System.Windows.Forms.Label();
            this.lblLabelTempoEsecuzione = new System.Windows.Forms.Label();
            this.tmrAggiornamento = new System.Windows.Forms.Timer(this.components);
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.BackColor = System.Drawing.Color.Black;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.41867F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.58133F));
            this.tlpMain.Controls.Add(this.lblValoreTempoStimato, 1, 1);
            this.tlpMain.Controls.Add(this.lblLabelValoreTempoStimato, 0, 1);
            this.tlpMain.Controls.Add(this.lblValoreTempoEsecuzione, 1, 0);
            this.tlpMain.Controls.Add(this.lblLabelTempoEsecuzione, 0, 0);
            this.tlpMain.ForeColor = System.Drawing.Color.White;
            this.tlpMain.Location = new System.Drawing.Point(1, 1);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(1);
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(394, 72);
            this.tlpMain.TabIndex = 0;
            this.tlpMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLabelTempoEsecuzione_MouseDown);
            // 
            // lblValoreTempoStimato
            // 
            this.lblValoreTempoStimato.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblValoreTempoStimato.AutoSize = true;
            this.lblValoreTempoStimato.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValoreTempoStimato.Location = new System.Drawing.Point(327, 43);
            this.lblValoreTempoStimato.Name = "lblValoreTempoStimato";
            this.lblValoreTempoStimato.Size = new System.Drawing.Size(23, 21);
            this.lblValoreTempoStimato.TabIndex = 3;
            this.lblValoreTempoStimato.Text = "0";
            this.lblValoreTempoStimato.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLabelTempoEsecuzione_MouseDown);
            // 
            // lblLabelValoreTempoStimato
            // 
            this.lblLabelValoreTempoStimato.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLabelValoreTempoStimato.AutoSize = true;
            this.lblLabelValoreTempoStimato.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelValoreTempoStimato.Location = new System.Drawing.Point(66, 43);
            this.lblLabelValoreTempoStimato.Name = "lblLabelValoreTempoStimato";
            this.lblLabelValoreTempoStimato.Size = new System.Drawing.Size(153, 21);
            this.lblLabelValoreTempoStimato.TabIndex = 2;
            this.lblLabelValoreTempoStimato.Text = "@Tempo Stimato";
            this.lblLabelValoreTempoStimato.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLabelTempoEsecuzione_MouseDown);
            // 
            // lblValoreTempoEsecuzione
            // 
            this.lblValoreTempoEsecuzione.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblValoreTempoEsecuzione.AutoSize = true;
            this.lblValoreTempoEsecuzione.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValoreTempoEsecuzione.Location = new System.Drawing.Point(327, 8);
            this.lblValoreTempoEsecuzione.Name = "lblValoreTempoEsecuzione";
            this.lblValoreTempoEsecuzione.Size = new System.Drawing.Size(23, 21);
            this.lblValoreTempoEsecuzione.TabIndex = 1;
            this.lblValoreTempoEsecuzione.Text = "0";
            this.lblValoreTempoEsecuzione.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLabelTempoEsecuzione_MouseDown);
            // 
            // lblLabelTempoEsecuzione
            // 
            this.lblLabelTempoEsecuzione.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLabelTempoEsecuzione.AutoSize = true;
            this.lblLabelTempoEsecuzione.Font = new System.Drawing.Font("HandelGotDLig", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelTempoEsecuzione.Location = new System.Drawing.Point(25, 8);
            this.lblLabelTempoEsecuzione.Name = "lblLabelTempoEsecuzione";
            this.lblLabelTempoEsecuzione.Size = new System.Drawing.Size(234, 21);
            this.lblLabelTempoEsecuzione.TabIndex = 0;
            this.lblLabelTempoEsecuzione.Text = "@Tempo Esecuzione (sec.):";
            this.lblLabelTempoEsecuzione.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLabelTempoEsecuzione_MouseDown);
            // 
            // tmrAggiornamento
            // 
            this.tmrAggiornamento.Enabled = true;
            this.tmrAggiornamento.Interval = 300;
            this.tmrAggiornamento.Tick += new System.EventHandler(this.tmrAggiornamento_Tick);
            // 
            // ECS900VisualizzazioneTempiPartProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(396, 74);
            this.Controls.Add(this.tlpMain);
            this.ECS900IdentificationControlString = "SHOWTIMEPP";
            this.ECS900Moveable = true;
            this.ECS900Resizeable = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900VisualizzazioneTempiPartProgram";
            this.Opacity = 1D;
            this.Load += new System.EventHandler(this.ECS900VisualizzazioneTempiPartProgram_Load);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void lblLabelTempoEsecuzione_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The form, not the label, is passed as sender, so pressing on any caption or value
            // acts as a press on the window.
            ECS900Form_MouseDown(this, e);
        }


        /// <summary>
        /// The '@'-prefixed captions from the designer stay visible only until this handler
        /// overwrites them; IDMessaggi is loaded here before either ECS900ReadMessage call uses it.
        /// </summary>
        private void ECS900VisualizzazioneTempiPartProgram_Load(object sender, System.EventArgs e)
        {
            // setto lo stile bordless della finestra 
            FormBorderStyle = FormBorderStyle.None;

            Opacity = 1;
            // porto in primo piano la finestra
            this.BringToFront();

            // leggo buffer messaggi
            IDMessaggi = Messaggi.ECS900LoadMessages("ECS900", "TEMPIPP");

            // assegno le scritte
            // *********************************************

            // @label:    "Tempo Esecuzione (sec.):"
            lblLabelTempoEsecuzione.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2948);
            // @label:    "Tempo Stimato"
            lblLabelValoreTempoStimato.Text = Messaggi.ECS900ReadMessage(IDMessaggi, 2947);
        }

        /// <summary>
        /// Ogni 300 ms mostra il tempo di esecuzione e il tempo stimato del part program letti dal CNC.
        /// </summary>
        private void tmrAggiornamento_Tick(object sender, System.EventArgs e)
        {
            // Each value is shown in its plain ToString form, without units or formatting; the
            // caption carries the seconds unit for the execution time.
            lblValoreTempoEsecuzione.Text = Module1.LeggeTempoEsecuzionePP().ToString();
            lblValoreTempoStimato.Text = Module1.LeggeTempoStimatoPP().ToString();
        }
    }
}
