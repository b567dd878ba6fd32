/*
 * Fills itself with one black ECS900Label. On Load it creates a CGestioneMessaggi, loads the
 * CALMERIO MDI message set and keeps the returned ID in IDMessaggi. It then left-aligns the text
 * of that label's label1 field.
 */
#pragma warning disable 1591

namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ECS900ComandoMDIAttivo : UserControl
    {
        public ECS900Label lblComandoAttivo;
        private IContainer components;
        private int IDMessaggi;
        private CGestioneMessaggi Messaggi;

        public ECS900ComandoMDIAttivo()
        {
            // If InitializeComponent throws, the flag stays false and the finally disposes the
            // base before the exception propagates.
            bool bInizializzato = false;
            try
            {
                InitializeComponent();
                bInizializzato = true;
            }
            finally
            {
                if (!bInizializzato)
                    base.Dispose(true);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // base.Dispose(true) still runs in the finally if disposing the container
                    // throws.
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        private void DisposeManaged()
        {
            if (components == null)
                return;
            components.Dispose();
        }

        private void InitializeComponent()
        {
            lblComandoAttivo = new ECS900Label();
            SuspendLayout();
            lblComandoAttivo.BackColor = Color.Black;
            lblComandoAttivo.Dock = DockStyle.Fill;
            lblComandoAttivo.Location = new Point(0, 0);
            lblComandoAttivo.Name = "lblComandoAttivo";
            lblComandoAttivo.Size = new Size(554, 27);
            lblComandoAttivo.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblComandoAttivo);
            Name = "ECS900ComandoMDIAttivo";
            Size = new Size(554, 27);
            Load += ECS900ComandoMDIAttivo_Load;
            ResumeLayout(false);
        }

        private void ECS900ComandoMDIAttivo_Load(object sender, EventArgs e)
        {
            Messaggi = new CGestioneMessaggi(); // Accesso alla classe di gestione messaggi
            IDMessaggi = Messaggi.ECS900LoadMessages("CALMERIO", "MDI");
            lblComandoAttivo.label1.TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}
