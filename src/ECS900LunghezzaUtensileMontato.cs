namespace QuabeLix {
    using System;
    using System.Globalization;

    /// <summary>
    /// Lunghezza dell'utensile montato (prima o seconda, secondo TipoLunghezza), letta dal CNC a
    /// ogni Aggiorna.
    /// </summary>
    public class ECS900LunghezzaUtensileMontato : ECS900DoppiaLabel {
        public enum eTipoLunghezza { LUNGHEZZAUTENSILE, SECONDALUNGHEZZAUTENSILE }

        private NumberFormatInfo nfi;

        public ECS900LunghezzaUtensileMontato() : base() {
            // Separatori fissi (en-US), tre decimali
            nfi = new CultureInfo("en-US", false).NumberFormat;
            nfi.NumberDecimalDigits = 3;
            Load += ECS900LunghezzaUtensileMontato_Load;
        }

        /// <summary>
        /// Quale lunghezza dell'utensile montato viene mostrata.
        /// </summary>
        public eTipoLunghezza TipoLunghezza { get; set; }

        private void ECS900LunghezzaUtensileMontato_Load(object sender, EventArgs e) {
            label1.Text = (TipoLunghezza == eTipoLunghezza.LUNGHEZZAUTENSILE) ? "L" : "L2";
            Aggiorna();
        }

        /// <summary>
        /// Legge dal CNC la lunghezza scelta dell'utensile montato e la mostra.
        /// </summary>
        public void Aggiorna() {
            double Lunghezza = (TipoLunghezza == eTipoLunghezza.LUNGHEZZAUTENSILE) ? Module1.LunghezzaUtensile : Module1.SecondaLunghezzaUtensile;
            label2.Text = Lunghezza.ToString("N", nfi);
        }
    }
}
