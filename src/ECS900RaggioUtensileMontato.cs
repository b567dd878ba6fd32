namespace QuabeLix {
    using System;
    using System.Globalization;

    /// <summary>
    /// Raggio dell'utensile montato, letto dal CNC a ogni Aggiorna.
    /// </summary>
    public class ECS900RaggioUtensileMontato : ECS900DoppiaLabel {
        private NumberFormatInfo nfi;

        public ECS900RaggioUtensileMontato() : base() {
            // Separatori fissi (en-US), tre decimali
            nfi = new CultureInfo("en-US", false).NumberFormat;
            nfi.NumberDecimalDigits = 3;
            Load += ECS900RaggioUtensileMontato_Load;
        }

        private void ECS900RaggioUtensileMontato_Load(object sender, EventArgs e) {
            label1.Text = "R";
            Aggiorna();
        }

        /// <summary>
        /// Legge dal CNC il raggio dell'utensile montato e lo mostra.
        /// </summary>
        public void Aggiorna() {
            label2.Text = Module1.RaggioUtensile.ToString("N", nfi);
        }
    }
}
