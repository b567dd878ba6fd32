/*
 * Lists the languages configured in CGestioneMessaggi and makes the clicked one the language
 * stored in CGestioneMessaggi.ECS900LinguaImpostata. On Load the two 255-slot arrays are created
 * if still null, DORDANOR900LeggeLingueConfigurate fills them from slot 0 and counts the entries
 * in m_iLanguageNumberConfigured, and CreateMyListView then lists that many entries. The arrays
 * survive later Loads, so a repeated Load overwrites the same slots from index 0 instead of
 * appending.
 */
namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DORDANOR900LanguagesListSelector : ECS900UserControl
    {
        private ListView lbLanguages;
        private Container components;
        /// <summary>
        /// Parallel to m_asLingueConfigurate: slot i holds the list item built for the language
        /// name in slot i, and only the first m_iLanguageNumberConfigured slots belong to the
        /// current read.
        /// </summary>
        private DORDANOR900LanguageControl[] m_Languages;
        private short m_iLanguageNumberConfigured;
        private string[] m_asLingueConfigurate;

        /// <summary>
        /// If InitializeComponent throws, bInizializzato stays false and the finally block disposes the
        /// half-built control so its window handle and child controls are released.
        /// </summary>
        public DORDANOR900LanguagesListSelector()
        {
            bool bInizializzato = false;
            try
            {
                this.InitializeComponent();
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

  private void InitializeComponent()
        {
            this.lbLanguages = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lbLanguages
            // 
            this.lbLanguages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lbLanguages.BackColor = System.Drawing.Color.Black;
            this.lbLanguages.Font = new System.Drawing.Font("HandelGotDLig", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLanguages.ForeColor = System.Drawing.Color.White;
            this.lbLanguages.FullRowSelect = true;
            this.lbLanguages.Location = new System.Drawing.Point(1, 1);
            this.lbLanguages.Margin = new System.Windows.Forms.Padding(1);
            this.lbLanguages.Name = "lbLanguages";
            this.lbLanguages.Size = new System.Drawing.Size(423, 276);
            this.lbLanguages.TabIndex = 0;
            this.lbLanguages.UseCompatibleStateImageBehavior = false;
            this.lbLanguages.Click += new System.EventHandler(this.lbLanguages_Click);
            // 
            // DORDANOR900LanguagesListSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           
           this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0))))); 
            this.Controls.Add(this.lbLanguages);
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(10, 10);
            this.Name = "DORDANOR900LanguagesListSelector";
            this.Size = new System.Drawing.Size(425, 278);
            this.Load += new System.EventHandler(this.DORDANOR900LanguagesListSelector_Load);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Public close entry point; it disposes the whole control, child list included, so the
        /// control must not be used afterwards.
        /// </summary>
        public void DORDANOR900Close()
        {
            Dispose();
        }

        private void lbLanguages_Click(object sender, EventArgs e)
        {
            // A click on empty space leaves no selection, and the language already set is then
            // left unchanged.
            if (this.lbLanguages.SelectedItems.Count > 0)
            {
                // La lingua scelta diventa quella impostata, letta dai prossimi caricamenti dei messaggi
                CGestioneMessaggi.ECS900LinguaImpostata = this.lbLanguages.SelectedItems[0].Text;
            }
        }

        private void DORDANOR900LanguagesListSelector_Load(object sender, EventArgs e)
        {
            if (this.m_Languages == null)
            {
                this.m_Languages = new DORDANOR900LanguageControl[0xff];
            }
            if (this.m_asLingueConfigurate == null)
            {
                this.m_asLingueConfigurate = new string[0xff];
            }
            this.DORDANOR900LeggeLingueConfigurate();
            this.CreateMyListView();
        }

        /// <summary>
        /// Legge le lingue configurate nel gestore dei messaggi.
        /// </summary>
        private void DORDANOR900LeggeLingueConfigurate()
        {
            // Counting restarts at zero so a repeated read replaces the earlier entries rather
            // than appending after them.
            this.m_iLanguageNumberConfigured = 0;
            foreach (string Lingua in CGestioneMessaggi.ECS900LingueConfigurate)
            {
                this.m_asLingueConfigurate[this.m_iLanguageNumberConfigured] = Lingua;
                this.m_Languages[this.m_iLanguageNumberConfigured] = new DORDANOR900LanguageControl(Lingua);
                this.m_iLanguageNumberConfigured++;
            }
        }

        /// <summary>
        /// Una riga per ogni lingua configurata.
        /// </summary>
        private void CreateMyListView()
        {
            this.lbLanguages.View = View.List;
            // Clearing first keeps a second Load from listing every language twice.
            this.lbLanguages.Items.Clear();
            for (int i = 0; i < this.m_iLanguageNumberConfigured; i++)
            {
                this.lbLanguages.Items.Add(this.m_Languages[i]);
            }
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
