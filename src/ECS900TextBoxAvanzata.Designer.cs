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

		private System.IO.FileStream sFile;

		private byte[] FileBuffer;

		public ECS900TextBoxAvanzata()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				flag = true;
			}
			finally
			{
				if (!flag)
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
			if (sFile == null)
			{
				sFile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
			}
			m_OffsetFineBloccoLetto = LeggiFilePP(0);
			m_OffsetInizioBloccoLetto = 0;
			ECS900SelectLine(0);
			return m_OffsetFineBloccoLetto;
		}

		public void ECS900ChiudeFile()
		{
			if (sFile != null)
			{
				sFile.Close();
				System.IO.FileStream fileStream = (sFile = null);
				Testo.Clear();
			}
		}

		public void ECS900NascondiTesto(bool Stato)
		{
			Testo.Visible = Stato;
		}

		public void ECS900SelectLine(int Offset)
		{
			int num = 0;
			if (Offset < m_OffsetInizioBloccoLetto || Offset > m_OffsetFineBloccoLetto)
			{
				m_OffsetFineBloccoLetto = Offset + LeggiFilePP(Offset);
				m_OffsetInizioBloccoLetto = Offset;
			}
			int num2 = Offset - m_OffsetInizioBloccoLetto;
			if (num2 < 1000)
			{
				byte[] array = FileBuffer;
				while (array[num2] != 10)
				{
					num = ((num != int.MaxValue) ? (num + 1) : int.MinValue);
					num2 = ((num2 != int.MaxValue) ? (num2 + 1) : int.MinValue);
					if (num2 >= 1000)
					{
						break;
					}
				}
			}
			Testo.SelectionBackColor = Color.Black;
			Testo.Select(Offset - m_OffsetInizioBloccoLetto, num);
			Testo.SelectionBackColor = Color.DarkRed;
			Testo.ScrollToCaret();
		}

		public void ECS900ImpostaSizeFont(float dFontSize)
		{
			Testo.Font = new System.Drawing.Font("Microsoft Sans Serif", dFontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		}

		private int LeggiFilePP(int Offset)
		{
			sFile.Seek(Offset, System.IO.SeekOrigin.Begin);
			int num = sFile.Read(FileBuffer, 0, 1000);
			if (num <= 0)
			{
				return 0;
			}
			FileBuffer[num] = 0;
			string text = null;
			int num2 = 0;
			int num3 = 0;
			if (0 < num)
			{
				while (num3 < 1001)
				{
					byte b = FileBuffer[num3];
					if (b != 13)
					{
						text = text + (char)b;
					}
					else
					{
						text = text + ' ';
						num2 = ((num3 != int.MaxValue) ? (num3 + 1) : int.MinValue);
					}
					num3 = ((num3 != int.MaxValue) ? (num3 + 1) : int.MinValue);
					if (num3 >= num)
					{
						break;
					}
				}
			}
			Testo.SelectionBackColor = Color.Black;
			Testo.Text = ((text != null) ? text.Substring(0, num2) : null);
			return num2 + 1;
		}

		private void ECS900TextBoxAvanzata_Load(object sender, EventArgs e)
		{
			FileBuffer = new byte[1001];
			Testo.ReadOnly = true;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			if (A_0)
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
			Container container = components;
			if (container != null)
			{
				((IDisposable)container).Dispose();
			}
		}
	}
}
