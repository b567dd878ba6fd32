using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Diagnostica di un drive: il numero del drive e un LED per ogni bit della sua parola di
	/// diagnostica letta dal CNC (acceso = bit a 1).
	/// </summary>
	public class ECS900DiagnosticaDriveAsse : UserControl
	{
		private const int NUMERO_LEDS = 16;

		private Label lblDrive;
		private Panel[] aLeds;
		private short m_iIndiceDrive;

		private static readonly Color ColoreLedAcceso = Color.Lime;
		private static readonly Color ColoreLedSpento = Color.DimGray;

		public ECS900DiagnosticaDriveAsse()
		{
			BackColor = Color.Black;
			BorderStyle = BorderStyle.FixedSingle;
			Size = new Size(195, 210);
			lblDrive = new Label();
			lblDrive.ForeColor = Color.White;
			lblDrive.Location = new Point(4, 4);
			lblDrive.Size = new Size(180, 20);
			Controls.Add(lblDrive);
			aLeds = new Panel[NUMERO_LEDS];
			for (int i = 0; i < NUMERO_LEDS; i++)
			{
				aLeds[i] = new Panel();
				aLeds[i].BackColor = ColoreLedSpento;
				aLeds[i].Location = new Point(8 + (i % 4) * 46, 30 + (i / 4) * 44);
				aLeds[i].Size = new Size(36, 36);
				Controls.Add(aLeds[i]);
			}
		}

		[Category("ECS900")]
		public short IndiceDrive
		{
			get
			{
				return m_iIndiceDrive;
			}
			set
			{
				m_iIndiceDrive = value;
				lblDrive.Text = "Drive " + (value + 1).ToString("00");
			}
		}

		//Legge dal CNC la diagnostica del drive e accende i LED
		[Category("ECS900")]
		public void Aggiorna()
		{
			ushort Stato = Module1.StatoDrive[m_iIndiceDrive];
			for (int i = 0; i < NUMERO_LEDS; i++)
			{
				aLeds[i].BackColor = ((Stato >> i) & 1) != 0 ? ColoreLedAcceso : ColoreLedSpento;
			}
		}

		[Category("ECS900")]
		public void ECS900SpegniLeds()
		{
			for (int i = 0; i < NUMERO_LEDS; i++)
			{
				aLeds[i].BackColor = ColoreLedSpento;
			}
		}
	}
}
