/*
 * Borderless window with a progress bar that cycles while a background task runs, saving its
 * placement through ECS900Form under the key PROGRESSBAR_ALTEXE. ECS900AttivaDisattiva shows or
 * hides it and ECS900AvviaTimer starts the timer. Each tick places the window with the Win32
 * SetWindowPos call and advances the bar by 10, wrapping to 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuabeLix
{
    public class ECS900ProgressBar : ECS900Form
    {
        private ProgressBar pBarAltExe;
        private Timer timerProgressBarAltExe;
        private IContainer components;
        private bool IsBusy = false;
        private BackgroundWorker bkWAltExe;

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        public ECS900ProgressBar()
        {
            bool bInizializzato = false;
            try
            {
                InitializeComponent();
                bInizializzato = true;
            }
            finally
            {
                // Reached only when InitializeComponent threw; the half-built window is disposed
                // before the exception propagates.
                if (!bInizializzato)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pBarAltExe = new System.Windows.Forms.ProgressBar();
            this.timerProgressBarAltExe = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pBarAltExe
            // 
            this.pBarAltExe.BackColor = System.Drawing.Color.Black;
            this.pBarAltExe.Location = new System.Drawing.Point(1, 0);
            this.pBarAltExe.Name = "pBarAltExe";
            this.pBarAltExe.Size = new System.Drawing.Size(491, 59);
            this.pBarAltExe.TabIndex = 109;
            this.pBarAltExe.Value = 50;
            // 
            // timerProgressBarAltExe
            // 
            this.timerProgressBarAltExe.Tick += new System.EventHandler(this.timerProgressBarAltExe_Tick);
            // 
            // ECS900ProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 58);
            this.Controls.Add(this.pBarAltExe);
            this.ECS900IdentificationControlString = "PROGRESSBAR_ALTEXE";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ECS900ProgressBar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }



        public void ECS900ImpostaBGWFPointer(BackgroundWorker bkWAltExe)
        {
            this.bkWAltExe = bkWAltExe;
        }

        public void ECS900AvviaTimer(bool Stato)
        {
            this.timerProgressBarAltExe.Enabled = Stato;
        }

        public void ECS900ImpostaValoreIniziale(int Valore)
        {
            // The value must lie between the bar's Minimum and Maximum, 0 and 100 by default, or
            // ProgressBar throws ArgumentOutOfRangeException.
            this.pBarAltExe.Value = Valore;
        }

        public void ECS900AttivaDisattiva(bool Stato)
        {
            this.IsBusy = Stato;
            // Changing Visible raises the base VisibleChanged handler, which saves this window's
            // settings under its key.
            base.Visible = Stato;
        }

        private void timerProgressBarAltExe_Tick(object sender, EventArgs e)
        {
            // The timer is off while the tick runs and is switched back on at the end, whether or
            // not the bar is visible.
            this.timerProgressBarAltExe.Enabled = false;
            if (this.pBarAltExe.Visible)
            {
                // Placement depends on Module1.IsTipoCncReale(): a non-zero result passes zero
                // coordinates and size, otherwise fixed coordinates 266,354 and the bar's size of
                // 491x59 are used.
                if (Module1.IsTipoCncReale() != 0)
                {
                    SetWindowPos(base.Handle, IntPtr.Zero, 0, 0, 0, 0, 67U);
                }
                else
                {
                    SetWindowPos(base.Handle, IntPtr.Zero, 266, 354, 491, 59, 64U);
                }
                // Example: 90 + 10 = 100 wraps to 0, and a start value of 95 gives 105, which also
                // wraps to 0; from 50 the sequence runs 60, 70, 80, 90, 0.
                int nuovoValore = this.pBarAltExe.Value + 10;
                if (nuovoValore >= 100)
                {
                    nuovoValore = 0;
                }
                this.pBarAltExe.Value = nuovoValore;
            }
            this.timerProgressBarAltExe.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseComponents();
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

    }
}
