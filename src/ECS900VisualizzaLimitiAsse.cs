using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Vista dei limiti di un asse, al posto delle quote nella riga ECS900QuotaAsse2: limite
	/// negativo e positivo letti dal CNC.
	/// </summary>
	public class ECS900VisualizzaLimitiAsse : UserControl
	{
		private Label lblLimiti;

		public ECS900VisualizzaLimitiAsse()
		{
			lblLimiti = new Label();
			lblLimiti.BackColor = Color.Black;
			lblLimiti.ForeColor = Color.White;
			lblLimiti.Dock = DockStyle.Fill;
			lblLimiti.TextAlign = ContentAlignment.MiddleLeft;
			lblLimiti.Click += new EventHandler(lblLimiti_DoubleClick);
			lblLimiti.DoubleClick += new EventHandler(lblLimiti_DoubleClick);
			Controls.Add(lblLimiti);
		}

		[Category("ECS900")]
		public event EventHandler ECS900LimitiAsseDoubleClick;

		//Legge dal CNC i limiti dell'asse e li visualizza
		[Category("ECS900")]
		public void Aggiorna(int IndiceAsse, short Decimali)
		{
			string Formato = "0." + new string('0', Decimali);
			lblLimiti.Text = Module1.LimiteNegativoAsse[IndiceAsse].ToString(Formato, System.Globalization.CultureInfo.InvariantCulture)
				+ " / " + Module1.LimitePositivoAsse[IndiceAsse].ToString(Formato, System.Globalization.CultureInfo.InvariantCulture);
		}

		private void lblLimiti_DoubleClick(object sender, EventArgs e)
		{
			EventHandler multiEvent = ECS900LimitiAsseDoubleClick;
			if (multiEvent != null)
				multiEvent(this, e);
		}
	}
}
