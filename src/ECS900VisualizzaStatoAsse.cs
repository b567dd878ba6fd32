using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Vista dello stato di un asse, al posto delle quote nella riga ECS900QuotaAsse2: la parola
	/// di stato dell'asse letta dal CNC, in esadecimale.
	/// </summary>
	public class ECS900VisualizzaStatoAsse : UserControl
	{
		private Label lblStato;

		public ECS900VisualizzaStatoAsse()
		{
			lblStato = new Label();
			lblStato.BackColor = Color.Black;
			lblStato.ForeColor = Color.White;
			lblStato.Dock = DockStyle.Fill;
			lblStato.TextAlign = ContentAlignment.MiddleLeft;
			lblStato.Click += new EventHandler(lblStato_DoubleClick);
			lblStato.DoubleClick += new EventHandler(lblStato_DoubleClick);
			BackColor = Color.Black;
			Controls.Add(lblStato);
		}

		[Category("ECS900")]
		public event EventHandler ECS900StatoAsseDoubleClick;

		//Legge dal CNC lo stato dell'asse e lo visualizza
		[Category("ECS900")]
		public void Aggiorna(int IndiceAsse)
		{
			lblStato.Text = "0x" + Module1.StatoAsse[IndiceAsse].ToString("X8");
		}

		private void lblStato_DoubleClick(object sender, EventArgs e)
		{
			EventHandler multiEvent = ECS900StatoAsseDoubleClick;
			if (multiEvent != null)
				multiEvent(this, e);
		}
	}
}
