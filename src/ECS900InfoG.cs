/*
 * Refreshes the embedded function display on each 500 ms timer tick and relays its mouse-downs to
 * the base handler.
 */
using System;

namespace QuabeLix {
    public partial class ECS900InfoG : ECS900UserControl {
        private void timer1_Tick(object sender, EventArgs e) {
            ECS900VisualizzazioneFunzioniG1.Aggiorna();
        }

        private void ECS900VisualizzazioneFunzioniG1_ECS900MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            // The child is docked to fill this control, so most clicks land on it instead.
            this.ECS900UserControl_MouseDown(sender, e);
        }
    }
}
