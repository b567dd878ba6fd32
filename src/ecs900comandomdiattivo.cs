#pragma warning disable 1591

namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the active manual-input command in one ECS900Label that fills the control. Its text is
    /// left aligned once the control loads.
    /// </summary>
    public class ECS900ComandoMDIAttivo : UserControl
    {
        public ECS900Label lblComandoAttivo;
        private IContainer components;
        private int IDMessaggi;
        private CGestioneMessaggi Messaggi;

        public ECS900ComandoMDIAttivo()
        {
            bool flag = false;
            // If InitializeComponent throws, the base part is disposed before the exception
            // propagates.
            try
            {
                InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                    base.Dispose(true);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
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
            var disposing = components;
            if (disposing == null)
                return;
            disposing.Dispose();
        }

        private void InitializeComponent()
        {
            lblComandoAttivo = new ECS900Label();
            SuspendLayout();
            var color1 = Color.Black;
            lblComandoAttivo.BackColor = color1;
            lblComandoAttivo.Dock = DockStyle.Fill;
            var point = new Point(0, 0);
            lblComandoAttivo.Location = point;
            lblComandoAttivo.Name = "lblComandoAttivo";
            var size1 = new Size(554, 27);
            lblComandoAttivo.Size = size1;
            lblComandoAttivo.TabIndex = 0;
            var sizeF = new SizeF(6f, 13f);
            AutoScaleDimensions = sizeF;
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblComandoAttivo);
            Name = "ECS900ComandoMDIAttivo";
            var size = new Size(554, 27);
            Size = size;
            Load += ECS900ComandoMDIAttivo_Load;
            ResumeLayout(false);
        }

        private void ECS900ComandoMDIAttivo_Load(object sender, EventArgs e)
        {
            Messaggi = new CGestioneMessaggi(); // Accesso alla classe di gestione messaggi
            IDMessaggi = Messaggi.ECS900LoadMessages("CALMERIO", "MDI");
            // The alignment is applied to the inner label1 of lblComandoAttivo at Load, after
            // construction is complete.
            lblComandoAttivo.label1.TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}
