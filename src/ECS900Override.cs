/*
 * A two-label control shows an override percentage for feed, spindle speed, rapid or secondary
 * spindle speed. The left label gets a prefix chosen from TipoOverride, and the right label starts
 * at "100". The constructor sets the type to FEED, and ECS900NascondiTesto can shorten the prefix
 * to a bare "%". Both values are read only once, in the Load handler, so they must be set before
 * the control is first shown; later changes leave the labels as they are.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace QuabeLix
{
    public class ECS900Override : ECS900DoppiaLabel
    {
        //<summary>
        //Enum per identificare il comando da eseguire
        //</summary>
        public enum eTipoOverride
        {
            FEED = 1,
            SPEED = 2,
            RAPIDO = 3,
            SPEED_SECONDARY_SPINDLE = 4
        }
        #region campi

        private System.ComponentModel.Container components = null;
        private eTipoOverride m_eTipoOverride;
        private System.Globalization.CultureInfo MyCI;
        private System.Globalization.NumberFormatInfo nfi;
        private bool m_bNascondiTesti;

        #endregion campi

        #region Costruttori

        public ECS900Override()
        {
            // The flag turns true only after every step has succeeded. If InitializeComponent or
            // the property setter throws, the finally block disposes the base control before the
            // exception leaves the constructor.
            bool bInizializzato = false;
            try
            {
                InitializeComponent();

                this.TipoOverride = eTipoOverride.FEED;

                m_bNascondiTesti = false;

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
            // With disposing true, the designer container is released first, and the base call in
            // finally still runs if that throws. On the finalizer path only the base class is
            // told.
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

        #endregion Metodi Privati

        #region Component Designer generated code

        #region Properties

        [Category("ECS900")]
        public eTipoOverride TipoOverride
        {
            get
            {
                return this.m_eTipoOverride;
            }
            set
            {
                this.m_eTipoOverride = value;
            }
        }

        #endregion Properties

        // <summary>
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ECS900Override
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ECS900Override";
            this.Size = new System.Drawing.Size(75, 30);
            this.Load += new System.EventHandler(this.ECS900Override_Load);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region Metodi pubblici

        public void ECS900NascondiTesto(bool Stato)
        {
            // This only stores the flag, which is read at the next Load. Calling it after the
            // control has loaded does not change the label.
            m_bNascondiTesti = Stato;
        }

        #endregion Metodi pubblici

        #region Gestione Eventi

        private void ECS900Override_Load(object sender, EventArgs e)
        {
            this.MyCI = new System.Globalization.CultureInfo("en-US", false);
            this.nfi = this.MyCI.NumberFormat;
            this.nfi.NumberDecimalDigits = 0;

            // Each case writes "%" when texts are hidden and its own prefix otherwise; for
            // example, SPEED with hiding off gives "S%" and "100". A value outside the four
            // members matches no case and leaves both labels unchanged.
            switch (TipoOverride)
            {
                case eTipoOverride.FEED:
                    if (m_bNascondiTesti == true)
                    {
                        label1.Text = "%";
                    }
                    else
                    {
                        label1.Text = "F%";
                    }
                    label2.Text = "100";
                    break;
                case eTipoOverride.SPEED:
                    if (m_bNascondiTesti == true)
                    {
                        label1.Text = "%";
                    }
                    else
                    {
                        label1.Text = "S%";
                    }
                    label2.Text = "100";
                    break;
                case eTipoOverride.RAPIDO:
                    if (m_bNascondiTesti == true)
                    {
                        label1.Text = "%";
                    }
                    else
                    {
                        label1.Text = "R%";
                    }
                    label2.Text = "100";
                    break;
                case eTipoOverride.SPEED_SECONDARY_SPINDLE:
                    if (m_bNascondiTesti == true)
                    {
                        label1.Text = "%";
                    }
                    else
                    {
                        label1.Text = "S2%";
                    }
                    label2.Text = "100";
                    break;
            }
        }

        #endregion Gestione Eventi
    }
}
