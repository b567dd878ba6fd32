using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
namespace QuabeLix
{
	public class ECS900TextBoxAvanzata : UserControl
	{
		private RichTextBox Testo;

		private Container components;
		private int m_OffsetInizioBloccoLetto;

		private int m_OffsetFineBloccoLetto;

		private System.IO.FileStream fsFilePP;

		private byte[] FileBuffer;

		public ECS900TextBoxAvanzata()
		{
			bool bInizializzato = false;
			try
			{
				InitializeComponent();
				bInizializzato = true;
			}
			finally
			{
				if (!bInizializzato)
				{
					base.Dispose(true);
				}
			}
		}

		private void InitializeComponent()
		{
			Testo = new RichTextBox();
			SuspendLayout();
			Testo.BackColor = Color.Black;
			Testo.Dock = DockStyle.Fill;
			Testo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			Testo.ForeColor = Color.FromArgb(255, 128, 0);
			Testo.Location = new System.Drawing.Point(0, 0);
			Testo.Name = "Testo";
			Testo.Size = new System.Drawing.Size(989, 188);
			Testo.TabIndex = 0;
			Testo.Text = "";
			Testo.WordWrap = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(Testo);
			base.Name = "ECS900TextBoxAvanzata";
			base.Size = new System.Drawing.Size(989, 188);
			base.Load += ECS900TextBoxAvanzata_Load;
			ResumeLayout(false);
		}

		public int ECS900LoadFile(string FileName)
		{
			// Un file ancora aperto si chiude, cosi' si apre quello chiesto
			ECS900ChiudeFile();
			if (fsFilePP == null)
			{
				fsFilePP = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
			}
			m_OffsetFineBloccoLetto = LeggiFilePP(0);
			m_OffsetInizioBloccoLetto = 0;
			ECS900SelectLine(0);
			return m_OffsetFineBloccoLetto;
		}

		public void ECS900ChiudeFile()
		{
			if (fsFilePP != null)
			{
				fsFilePP.Close();
				fsFilePP = null;
				Testo.Clear();
			}
		}

		public void ECS900NascondiTesto(bool Stato)
		{
			Testo.Visible = Stato;
		}

		public void ECS900SelectLine(int Offset)
		{
			int iLunghezzaLinea = 0;
			if (Offset < m_OffsetInizioBloccoLetto || Offset > m_OffsetFineBloccoLetto)
			{
				m_OffsetFineBloccoLetto = Offset + LeggiFilePP(Offset);
				m_OffsetInizioBloccoLetto = Offset;
			}
			int iPosizione = Offset - m_OffsetInizioBloccoLetto;
			if (iPosizione < 1000)
			{
				while (FileBuffer[iPosizione] != 10)
				{
					iLunghezzaLinea = iLunghezzaLinea + 1;
					iPosizione = iPosizione + 1;
					if (iPosizione >= 1000)
					{
						break;
					}
				}
			}
			Testo.SelectionBackColor = Color.Black;
			Testo.Select(Offset - m_OffsetInizioBloccoLetto, iLunghezzaLinea);
			Testo.SelectionBackColor = Color.DarkRed;
			Testo.ScrollToCaret();
		}

		public void ECS900ImpostaSizeFont(float dFontSize)
		{
			Testo.Font = new System.Drawing.Font("Microsoft Sans Serif", dFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		}

		private int LeggiFilePP(int Offset)
		{
			fsFilePP.Seek(Offset, System.IO.SeekOrigin.Begin);
			int iLetti = fsFilePP.Read(FileBuffer, 0, 1000);
			if (iLetti <= 0)
			{
				return 0;
			}
			FileBuffer[iLetti] = 0;
			string sTesto = null;
			int iFineUltimaLinea = 0;
			int iIndice = 0;
			if (0 < iLetti)
			{
				while (iIndice < 1001)
				{
					byte byCarattere = FileBuffer[iIndice];
					if (byCarattere != 13)
					{
						sTesto = sTesto + (char)byCarattere;
					}
					else
					{
						sTesto = sTesto + ' ';
						iFineUltimaLinea = iIndice + 1;
					}
					iIndice = iIndice + 1;
					if (iIndice >= iLetti)
					{
						break;
					}
				}
			}
			Testo.SelectionBackColor = Color.Black;
			Testo.Text = ((sTesto != null) ? sTesto.Substring(0, iFineUltimaLinea) : null);
			return iFineUltimaLinea + 1;
		}

		private void ECS900TextBoxAvanzata_Load(object sender, EventArgs e)
		{
			FileBuffer = new byte[1001];
			Testo.ReadOnly = true;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ECS900ChiudeFile();
					ReleaseComponents();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
		void ReleaseComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
	}
}
