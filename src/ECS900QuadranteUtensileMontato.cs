namespace QuabeLix {
    using System;
    using System.Globalization;

    /// <summary>
    /// Quadrante (orientamento della punta) dell'utensile montato, letto dal CNC a ogni Aggiorna.
    /// </summary>
    public class ECS900QuadranteUtensileMontato : ECS900DoppiaLabel {
        private NumberFormatInfo nfi;

        public ECS900QuadranteUtensileMontato() : base() {
            // Separatori fissi (en-US), nessun decimale
            nfi = new CultureInfo("en-US", false).NumberFormat;
            nfi.NumberDecimalDigits = 0;
            Load += ECS900QuadranteUtensileMontato_Load;
        }

        private void ECS900QuadranteUtensileMontato_Load(object sender, EventArgs e) {
            label1.Text = "Q";
            Aggiorna();
        }

        /// <summary>
        /// Legge dal CNC il quadrante dell'utensile montato e lo mostra.
        /// </summary>
        public void Aggiorna() {
            label2.Text = Module1.QuadranteUtensile.ToString("N", nfi);
        }
    }
}
