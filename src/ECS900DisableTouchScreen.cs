/*
 * Shows a borderless full-screen form that counts down 15 seconds, one per timer tick, raising
 * itself to the top of the z-order on each tick. While the count is positive,
 * ECS900RestituisceAttivitaInCorso reports the block as active. At zero the form closes and calls
 * StatoFormatoAmbiente(4). On any tick where bit 0 of statocnc() is clear, the background turns
 * yellow with black digits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using static Module1;

namespace QuabeLix
{
    public partial class ECS900DisableTouchScreen : Form
    {
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_SHOWWINDOW = 0x0040;

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        public ECS900DisableTouchScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Seconds left; set in Load and decremented once per tick.
        /// </summary>
        int TempoDiBloccaggio;
        double DecrementoTrasparenza;
        public bool ECS900RestituisceAttivitaInCorso()
        {


            return (TempoDiBloccaggio > 0);
        }

        private void ECS900DisableTouchScreen_Load(object sender, EventArgs e)
        {
            TempoDiBloccaggio = 15;
            DecrementoTrasparenza = 0.06666666666666667;
            DisableTimer.Interval = 1000;
            // The label first shows 15" and reads 14" after the first tick.
            lblTempo.label1.Text = TempoDiBloccaggio.ToString()+'\"';
            DisableTimer.Enabled = true;
            Width = CScreen.ECS900ScreenWidth(0);
            Height = CScreen.ECS900ScreenHeight(0);
            Left = 0;
            Top = 0;
        }

        private void DisableTimer_Tick(object sender, EventArgs e)
        {
            if ((statocnc() & 1u) == 0u)
            { 
                BackColor = Color.Yellow;
                lblTempo.label1.ForeColor = Color.Black;

            }
            // The timer is stopped during the tick and restarted only if time remains, so it stays
            // off after Close.
            DisableTimer.Enabled = false;
            // IntPtr.Zero means the top of the z-order, and NOMOVE and NOSIZE leave the position
            // and size unchanged.
            SetWindowPos(this.Handle, IntPtr.Zero, 0, 0, 0, 0, SWP_SHOWWINDOW
                | SWP_NOMOVE
                | SWP_NOSIZE);
            TempoDiBloccaggio--;
            lblTempo.label1.Text = TempoDiBloccaggio.ToString() + '\"';
            if (TempoDiBloccaggio <= 0)
            {
                Close();
                
                StatoFormatoAmbiente(4);
            }
            else
            {
                DisableTimer.Enabled = true;
            }
        }

        private void ECS900DisableTouchScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        private void ECS900DisableTouchScreen_Activated(object sender, EventArgs e)
        {
        }
    }
}
