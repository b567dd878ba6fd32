/*
 * Shows the CNC alarm table in a small borderless 67×67 panel. A one-second timer reads up to ten
 * entries through the native allcnc call, builds a header, text and colours for each, and matches
 * each entry to the previous reading by code and type. New or changed entries open a temporary
 * band through ECS900MessaggioTemporaneo, while unchanged ones keep their band and the time they
 * first appeared, and bands left over from the previous reading are closed. The panel rotates
 * through the headers every three ticks and hides itself when there is no entry or the first code
 * is zero. Clicking it toggles a list window when there are several entries, or a detail window
 * otherwise; both are created on first use and placed beside the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuabeLix
{
	public partial class ECS900VisualizzaAllarmi : Form
	{

		/// <summary>
		/// With disposing true, the designer components are released first and the base form is
		/// disposed even if that throws; with false, only the base form is disposed.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.RilasciaComponenti();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		public ECS900VisualizzaAllarmi()
		{
			// completato stays false if InitializeComponent throws, so the finally block disposes
			// the half-built form before the exception propagates.
			bool completato = false;
			try
			{
				this.InitializeComponent();
				// Rotation starts at slot 1, since slot 0 of the code array holds the count rather
				// than an entry.
				this.m_IndiceDiRotazione = 1;
				// -1 never equals a real count, so the first tick flags a change, and the matching
				// loop over old slots does not run, so every entry starts as new.
				this.m_iNumeroDiAllarmiPresentiMemorizzato = -1;
				completato = true;
			}
			finally
			{
				if (!completato)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Disposes the container that owns the timer created in InitializeComponent.
		/// </summary>
		private void RilasciaComponenti()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// The timer is created but not enabled here; the Load handler starts it outside the
		/// designer. The label fills the whole 67×67 client area, so its Click handler receives
		/// every click on the panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.timerAllarmi = new Timer(this.components);
			this.lblIntestazioneAllarme = new Label();
			base.SuspendLayout();
			this.timerAllarmi.Interval = 1000;
			this.timerAllarmi.Tick += new EventHandler(this.timerAllarmi_Tick);
			this.lblIntestazioneAllarme.BackColor = Color.Black;
			this.lblIntestazioneAllarme.BorderStyle = BorderStyle.Fixed3D;
			this.lblIntestazioneAllarme.Dock = DockStyle.Fill;
			this.lblIntestazioneAllarme.Font = new Font("HandelGotDLig", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIntestazioneAllarme.ForeColor = Color.Coral;
			this.lblIntestazioneAllarme.Location = new Point(0, 0);
			this.lblIntestazioneAllarme.Margin = new Padding(0);
			this.lblIntestazioneAllarme.Name = "lblIntestazioneAllarme";
			this.lblIntestazioneAllarme.Size = new Size(67, 67);
			this.lblIntestazioneAllarme.TabIndex = 47;
			this.lblIntestazioneAllarme.TextAlign = ContentAlignment.MiddleCenter;
			this.lblIntestazioneAllarme.Click += new EventHandler(this.lblIntestazioneAllarme_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Black;
			base.ClientSize = new Size(67, 67);
			base.Controls.Add(this.lblIntestazioneAllarme);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "ECS900VisualizzaAllarmi";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.Load += new EventHandler(this.ECS900VisualizzaAllarmi_Load);
			base.Move += new EventHandler(this.ECS900VisualizzaAllarmi_Move);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Band mode passed to ECS900MessaggioAScomparsa for types 1, 3 and 4; Load reads it from
		/// the AlarmsBandKey setting.
		/// </summary>
		[Category("CALMERIO")]
		public short ModoDiVisualizzazioneBandeAllarmi
		{
			get
			{
				return this.m_iModoBandeAllarmi;
			}
			set
			{
				this.m_iModoBandeAllarmi = value;
			}
		}

		/// <summary>
		/// Band mode for types 2 and 5, read at Load from WarningsBandKey.
		/// </summary>
		[Category("CALMERIO")]
		public short ModoDiVisualizzazioneBandeAttenzioni
		{
			get
			{
				return this.m_iModoBandeAttenzioni;
			}
			set
			{
				this.m_iModoBandeAttenzioni = value;
			}
		}

		/// <summary>
		/// Band mode for types 6 and 7, read at Load from MessagesTCandPLCBandKey.
		/// </summary>
		[Category("CALMERIO")]
		public short ModoDiVisualizzazioneBandeMessaggiTCePLC
		{
			get
			{
				return this.m_iModoBandeMessaggiTCePLC;
			}
			set
			{
				this.m_iModoBandeMessaggiTCePLC = value;
			}
		}

		/// <summary>
		/// Band mode for type 9, read at Load from PPCommentsBandKey.
		/// </summary>
		[Category("CALMERIO")]
		public short ModoDiVisualizzazioneBandeCommentiPP
		{
			get
			{
				return this.m_iModoBandeCommentiPP;
			}
			set
			{
				this.m_iModoBandeCommentiPP = value;
			}
		}

		private void ECS900VisualizzaAllarmi_Load(object sender, EventArgs e)
		{
			// All runtime setup is skipped in the designer, so there the timer never starts and
			// the arrays stay null.
			if (!base.DesignMode)
			{
				this.IDMessaggi = this.Messaggi.ECS900LoadMessages("CALMERIO", "VISALLARMI");
				// Every per-entry array has 11 slots: index 0 matches the count slot the native
				// call writes, and indexes 1 to 10 hold up to ten entries, matching the
				// MaxAlarmsReq of 10 used in timerAllarmi_Tick.
				this.OldOraAllarmi = new string[11];
				this.OraAllarmi = new string[11];
				this.OldCodiciAllarmi = new short[11];
				this.CodiciAllarmi = new short[11];
				this.OldTipoAllarmi = new short[11];
				this.TipoAllarmi = new short[11];
				this.OldIndiciAssiInAllarme = new short[11];
				this.IndiciAssiInAllarme = new short[11];
				this.m_COldmsgcol = new Color[11];
				this.m_Cmsgcol = new Color[11];
				this.m_COldmsgfrg = new Color[11];
				this.m_Cmsgfrg = new Color[11];
				this.m_pOldBandeMessaggiVisibili = new ECS900MessaggioTemporaneo[11];
				this.m_pBandeMessaggiVisibili = new ECS900MessaggioTemporaneo[11];
				this.m_iOldNumeroDiLineeMessaggio = new short[11];
				this.m_iNumeroDiLineeMessaggio = new short[11];
				// The text arrays start non-null, so the first tick's comparisons and
				// concatenations have a string in every slot.
				string[] intestazioni = new string[11];
				intestazioni[0] = "";
				intestazioni[1] = "";
				intestazioni[2] = "";
				intestazioni[3] = "";
				intestazioni[4] = "";
				intestazioni[5] = "";
				intestazioni[6] = "";
				intestazioni[7] = "";
				intestazioni[8] = "";
				intestazioni[9] = "";
				intestazioni[10] = "";
				this.m_sIntestazioni = intestazioni;
				this.m_sOldIntestazioni = new string[]
				{
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					""
				};
				this.m_sMessaggioAllarme = new string[]
				{
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					""
				};
				this.m_sOldMessaggioAllarme = new string[]
				{
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					""
				};
				this.m_bStringaTestoVariata = new bool[11];
				this.timerAllarmi.Interval = 1000;
				// Enabling the timer here starts the one-second cycle in timerAllarmi_Tick.
				this.timerAllarmi.Enabled = true;
				// Replaces the designer font size with a smaller one for the runtime header text.
				this.lblIntestazioneAllarme.Font = new Font("HandelGotDLig", 7.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.ModoDiVisualizzazioneBandeCommentiPP = this.ECS900LeggiBandKey("PPCommentsBandKey");
				this.ModoDiVisualizzazioneBandeMessaggiTCePLC = this.ECS900LeggiBandKey("MessagesTCandPLCBandKey");
				this.ModoDiVisualizzazioneBandeAllarmi = this.ECS900LeggiBandKey("AlarmsBandKey");
				this.ModoDiVisualizzazioneBandeAttenzioni = this.ECS900LeggiBandKey("WarningsBandKey");
			}
		}

		/// <summary>
		/// Reads one band setting, with "-1" as the second argument, and converts it with
		/// Convert.ToInt16, which throws on text that is not a 16-bit integer.
		/// </summary>
		private short ECS900LeggiBandKey(string Band)
		{
			return Convert.ToInt16(CWinvisConfigFile.ECS900ReadElement(Band, "-1"));
		}

		/// <summary>
		/// Native entry point that fills the three caller buffers; the wrapper below reads the
		/// count from allarm_cod[0] and the entries from index 1 on.
		/// </summary>
		[DllImport("ECSLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "allcnc", ExactSpelling = true)]
		private static extern unsafe void allcnc(short MaxAlarmsReq, short* allarm_cod, short* allarm_typ, short* index_axs);

		/// <summary>
		/// Calls allcnc, then counts entries of types 4, 5 and 6. When there are none, or no
		/// entries at all, ACTALAT is reset to 0, since only those types write a code into it in
		/// ImpostazioneColoreTestoMessaggio. Returns the code in slot 1, or 0 when the count is
		/// zero or negative.
		/// </summary>
		private unsafe ushort RestituisceICodiciAllarmiAttuali(short MaxAlarmsReq, short* allarm_cod, short* allarm_typ, short* index_axs)
		{
			ECS900VisualizzaAllarmi.allcnc(MaxAlarmsReq, allarm_cod, allarm_typ, index_axs);
			short numeroAllarmi = *allarm_cod;
			ushort result;
			if (numeroAllarmi > 0)
			{
				ushort allarmiAttivi = 0;
				for (short i = 1; i <= numeroAllarmi; i += 1)
				{
					// The unsigned cast turns this into one range test: types below 4 wrap to
					// large values, so only 4, 5 and 6 pass; e.g. type 2 gives 4294967294 and type
					// 6 gives 2.
					if ((uint)(allarm_typ[i] - 4) <= 2u)
					{
						allarmiAttivi += 1;
					}
				}
				if (allarmiAttivi == 0)
				{
					CTabelle.UpdateACTALAT(0);
				}
				// The ushort round trip keeps the bits, so the caller's cast back to short
				// restores negative codes.
				result = (ushort)allarm_cod[1];
			}
			else
			{
				// Nessun allarme: anche la tabella ACTALAT viene azzerata.
				CTabelle.UpdateACTALAT(0);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// True when any of the 11 change flags, slot 0 included, is set.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool ECS900RestituisceStringaTestoVariata()
		{
			for (int i = 0; i <= 10; i += 1)
			{
				if (this.m_bStringaTestoVariata[i])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Compares the text just built at the current position with the text saved at the matched
		/// old position. On a difference it flags the old position; timerAllarmi_Tick then restores
		/// that flag and sets the flag on the current position instead.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool VerificaTestoVariato(short IndiceVecchio, short IndiceAttuale)
		{
			bool result;
			if (this.m_sMessaggioAllarme[IndiceAttuale] != this.m_sOldMessaggioAllarme[IndiceVecchio])
			{
				this.m_bStringaTestoVariata[IndiceVecchio] = true;
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Turns the current reading into the previous one for the next tick. Slots up to the
		/// count, slot 0 included, are copied and the rest cleared, except the colours, which keep
		/// their old values. Every flag is cleared, so this must run after
		/// VisualizzazioneNuoviAllarmi, which still needs this tick's flags and old bands.
		/// </summary>
		private void SalvaNuovaVisualizzazione()
		{
			for (int i = 0; i <= 10; i += 1)
			{
				if (i <= this.NumeroDiAllarmiPresenti)
				{
					this.OldOraAllarmi[i] = this.OraAllarmi[i];
					this.OldCodiciAllarmi[i] = this.CodiciAllarmi[i];
					this.OldTipoAllarmi[i] = this.TipoAllarmi[i];
					this.OldIndiciAssiInAllarme[i] = this.IndiciAssiInAllarme[i];
					// Only the band reference is copied and nothing is closed, so an unchanged
					// entry's band stays open across ticks.
					this.m_pOldBandeMessaggiVisibili[i] = this.m_pBandeMessaggiVisibili[i];
					this.m_sOldMessaggioAllarme[i] = this.m_sMessaggioAllarme[i];
					this.m_sOldIntestazioni[i] = this.m_sIntestazioni[i];
					this.m_COldmsgcol[i] = this.m_Cmsgcol[i];
					this.m_COldmsgfrg[i] = this.m_Cmsgfrg[i];
				}
				else
				{
					this.OldOraAllarmi[i] = "";
					this.OldCodiciAllarmi[i] = 0;
					this.OldTipoAllarmi[i] = 0;
					this.OldIndiciAssiInAllarme[i] = 0;
					this.m_pOldBandeMessaggiVisibili[i] = null;
					this.m_sOldMessaggioAllarme[i] = "";
					this.m_sOldIntestazioni[i] = "";
				}
				this.m_bStringaTestoVariata[i] = false;
			}
		}

		/// <summary>
		/// Applies the differences found in timerAllarmi_Tick: opens bands for changed entries,
		/// closes bands that no entry carried over, refreshes the list, hides everything when there
		/// is no first alarm, and advances the rotation.
		/// </summary>
		private void VisualizzazioneNuoviAllarmi()
		{
			bool listaDaAggiornare = false;
			for (int i = 1; i <= 10; i += 1)
			{
				// A changed entry gets a fresh band at its current position. Any old band still at
				// that position belonged to an entry that was not carried over, so it is closed
				// first.
				if (this.m_bStringaTestoVariata[i] && i <= this.NumeroDiAllarmiPresenti)
				{
					if (this.m_pOldBandeMessaggiVisibili[i] != null)
					{
						this.m_pOldBandeMessaggiVisibili[i].ECS900ChiudiMessaggioAScomparsa();
					}
					this.m_pOldBandeMessaggiVisibili[i] = null;
					this.ECS900ImpostaMessaggioAScomparsa((short)i, this.m_Cmsgcol[i], this.m_Cmsgfrg[i]);
					base.Enabled = true;
					// Zero makes the decrement below reach -1, so the rotation shows a header in
					// this same tick.
					this.m_TempoDiRotazione = 0;
					listaDaAggiornare = true;
				}
				else
				{
					// Positions beyond the count hold no entry, so their old band is closed.
					if (i > this.NumeroDiAllarmiPresenti && this.m_pOldBandeMessaggiVisibili[i] != null)
					{
						this.m_pOldBandeMessaggiVisibili[i].ECS900ChiudiMessaggioAScomparsa();
						this.m_pOldBandeMessaggiVisibili[i] = null;
						listaDaAggiornare = true;
					}
					else
					{
						if (this.m_bStringaTestoVariata[i])
						{
							listaDaAggiornare = true;
						}
					}
				}
				// timerAllarmi_Tick moved the band of each unchanged entry to the current array
				// and nulled it here. Any band still here therefore belongs to an entry that went
				// away or changed, and it is closed.
				if (this.m_pOldBandeMessaggiVisibili[i] != null)
				{
					this.m_pOldBandeMessaggiVisibili[i].ECS900ChiudiMessaggioAScomparsa();
					this.m_pOldBandeMessaggiVisibili[i] = null;
				}
			}
			// The list window is refilled only when something changed (a text, a band, an entry
			// that moved or the count), to avoid rebuilding it every tick.
			if (this.pfLista != null && (listaDaAggiornare || this.m_VariatiAllarmi))
			{
				base.SuspendLayout();
				this.pfLista.ECS900CompilaLista(this.OraAllarmi, this.TipoAllarmi, this.CodiciAllarmi, this.m_sIntestazioni, (short)this.NumeroDiAllarmiPresenti);
				base.ResumeLayout(true);
			}
			// A zero first code hides the panel and both windows and calls
			// ECS900ChiudiMessaggiTemporaneiAttivi with this form. This includes the no-alarm
			// case, where the wrapper returns 0.
			if (this.m_CodiceUltimoAllarme == 0)
			{
				base.Visible = false;
				if (this.pfDettaglio != null)
				{
					this.pfDettaglio.Visible = false;
				}
				if (this.pfLista != null)
				{
					this.pfLista.Visible = false;
				}
				ECS900MessaggioTemporaneo.ECS900ChiudiMessaggiTemporaneiAttivi(this);
				this.m_CodiceUltimoAllarmeMemorizzato = 0;
				this.m_CodiceUltimoAllarme = 0;
			}
			// Each header stays for three one-second ticks: a rotation sets the counter to 3, and
			// the next rotation happens when the decrements reach 0. E.g. with 2 entries, slot 1
			// shows at tick t, slot 2 at t+3 and slot 1 again at t+6.
			this.m_TempoDiRotazione--;
			if (this.m_TempoDiRotazione <= 0)
			{
				// Clamps an index left beyond a count that has since shrunk. With no entries, slot
				// 1 is shown, which timerAllarmi_Tick has cleared.
				if (this.m_IndiceDiRotazione > this.NumeroDiAllarmiPresenti)
				{
					this.m_IndiceDiRotazione = 1;
				}
				this.RuotaMessaggio(this.m_IndiceDiRotazione);
				this.m_TempoDiRotazione = 3;
				this.m_IndiceDiRotazione++;
				// Rotation wraps back to 1 after slot 10, the last of the arrays' 11 slots.
				if (this.m_IndiceDiRotazione > this.NumeroDiAllarmiPresenti || this.m_IndiceDiRotazione > 10)
				{
					this.m_IndiceDiRotazione = 1;
				}
				// The panel reappears only at a rotation, so it shows up with a header already
				// set.
				if (this.m_CodiceUltimoAllarme != 0 && !base.Visible)
				{
					base.Visible = true;
				}
			}
		}

		/// <summary>
		/// Opens a temporary band for the entry at IndAllarme, using the band mode of its type
		/// group: 1, 3 and 4 alarms; 2 and 5 warnings; 6 and 7 TC and PLC messages; 9 PP comments.
		/// For any other type no band is opened and the slot keeps its previous reference.
		/// </summary>
		private void ECS900ImpostaMessaggioAScomparsa(short IndAllarme, Color msgcol, Color msgfrg)
		{
			switch (this.TipoAllarmi[IndAllarme])
			{
			case 1:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeAllarmi);
				break;
			case 2:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeAttenzioni);
				break;
			case 3:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeAllarmi);
				break;
			case 4:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeAllarmi);
				break;
			case 5:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeAttenzioni);
				break;
			case 6:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeMessaggiTCePLC);
				break;
			case 7:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeMessaggiTCePLC);
				break;
			case 9:
				this.m_pBandeMessaggiVisibili[IndAllarme] = ECS900MessaggioTemporaneo.ECS900MessaggioAScomparsa(this, this.m_sIntestazioni[IndAllarme], msgcol, msgfrg, this.ModoDiVisualizzazioneBandeCommentiPP);
				break;
			}
		}

		/// <summary>
		/// Maps the entry type to the background colour; an unlisted type returns default(Color),
		/// which equals Color.Empty.
		/// </summary>
		private Color ImpostazioneColoreSfondoMessaggio(int IndAllarme)
		{
			Color result = default(Color);
			switch (this.TipoAllarmi[IndAllarme])
			{
			case 0:
				result = Color.Gray;
				break;
			case 1:
				result = Color.Red;
				break;
			case 2:
				result = Color.Yellow;
				break;
			case 3:
				result = Color.Red;
				break;
			case 4:
				result = Color.Red;
				break;
			case 5:
				result = Color.Yellow;
				break;
			case 6:
				result = Color.Cyan;
				break;
			case 7:
				result = Color.Cyan;
				break;
			case 9:
				result = Color.Cyan;
				break;
			}
			return result;
		}

		/// <summary>
		/// Maps the entry type to the text colour. For types 4, 5 and 6 it also writes the entry's
		/// code into ACTALAT, and since RuotaMessaggio calls this on every rotation, ACTALAT
		/// follows the shown entry of those types.
		/// </summary>
		private Color ImpostazioneColoreTestoMessaggio(int IndAllarme)
		{
			Color result = default(Color);
			switch (this.TipoAllarmi[IndAllarme])
			{
			case 0:
				result = Color.Black;
				break;
			case 1:
				result = Color.White;
				break;
			case 2:
				result = Color.Black;
				break;
			case 3:
				result = Color.White;
				break;
			case 4:
				result = Color.White;
				CTabelle.UpdateACTALAT((int)this.CodiciAllarmi[IndAllarme]);
				break;
			case 5:
				result = Color.Black;
				CTabelle.UpdateACTALAT((int)this.CodiciAllarmi[IndAllarme]);
				break;
			case 6:
				result = Color.Black;
				CTabelle.UpdateACTALAT((int)this.CodiciAllarmi[IndAllarme]);
				break;
			case 7:
				result = Color.Black;
				break;
			case 9:
				result = Color.Black;
				break;
			}
			return result;
		}

		/// <summary>
		/// Builds the detail text from pBuff, laid out as up to 50 lines of 100 shorts each, and
		/// appends the first line to the header. E.g. header "H 7 " with lines "AB" and "CD" gives
		/// the text "H 7 :\nAB\nCD\n" and the header "H 7 AB". A code of -1 gives the bare header
		/// as text.
		/// </summary>
		private unsafe void CompilaTestoMessaggio(int IndAllarme, short* pBuff)
		{
			this.m_sMessaggioAllarme[IndAllarme] = "";
			if (this.CodiciAllarmi[IndAllarme] != -1)
			{
				// The prefix is taken before the header gains the first line, so it holds only
				// what CompilaIntestazione built.
				this.m_sMessaggioAllarme[IndAllarme] = this.m_sIntestazioni[IndAllarme] + ":\n";
				int lunghezza = 0;
				while (pBuff[lunghezza] != 0)
				{
					lunghezza++;
				}
				for (int j = 0; j < lunghezza; j++)
				{
					this.m_sIntestazioni[IndAllarme] += Convert.ToString((char)pBuff[j]);
				}
				short* pRiga = pBuff;
				// Reads as many lines as Module1.testoallarme reported, capped at 50, the buffer's
				// capacity.
				for (int i = 0; i < this.m_iNumeroDiLineeMessaggio[IndAllarme] && i < 50; i++)
				{
					int numeroCaratteri = 0;
					short* pCarattere = pRiga;
					while (*pCarattere != 0)
					{
						this.m_sMessaggioAllarme[IndAllarme] += Convert.ToString((char)*pCarattere);
						numeroCaratteri++;
						// A line without a terminator stops at its 100th character, the row width.
						if (numeroCaratteri >= 100)
						{
							break;
						}
						pCarattere++;
					}
					this.m_sMessaggioAllarme[IndAllarme] += Convert.ToString('\n');
					// Each line starts 100 shorts after the previous one, whatever its length.
					pRiga += 100;
				}
				return;
			}
			this.m_sMessaggioAllarme[IndAllarme] = this.m_sIntestazioni[IndAllarme];
		}

		/// <summary>
		/// Sets the header from the entry type: a catalogue text followed by the code for types 1
		/// to 7, the text alone for type 0, the text and this tick's PP comment for type 9, and
		/// nothing for other types. It must run before CompilaTestoMessaggio, which builds on this
		/// header.
		/// </summary>
		private void CompilaIntestazione(int IndAllarme)
		{
			this.m_sIntestazioni[IndAllarme] = "";
			switch (this.TipoAllarmi[IndAllarme])
			{
			case 0:
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2832);
				return;
			case 1:
			{
				short codice = this.CodiciAllarmi[IndAllarme];
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2838) + " " + codice.ToString() + " ";
				return;
			}
			case 2:
			{
				short codice = this.CodiciAllarmi[IndAllarme];
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2834) + " " + codice.ToString() + " ";
				return;
			}
			case 3:
			{
				short codice = this.CodiciAllarmi[IndAllarme];
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2833) + " " + codice.ToString() + " ";
				return;
			}
			case 4:
			{
				short codice = this.CodiciAllarmi[IndAllarme];
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2835) + " " + codice.ToString() + " ";
				return;
			}
			case 5:
			{
				short codice = this.CodiciAllarmi[IndAllarme];
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2836) + " " + codice.ToString() + " ";
				return;
			}
			case 6:
			{
				short codice = this.CodiciAllarmi[IndAllarme];
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2840) + " " + codice.ToString() + " ";
				return;
			}
			case 7:
			{
				short codice = this.CodiciAllarmi[IndAllarme];
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2837) + " " + codice.ToString() + " ";
				return;
			}
			case 9:
				this.m_sIntestazioni[IndAllarme] = this.Messaggi.ECS900ReadMessage(this.IDMessaggi, 2839) + " " + this.m_sStringaCommentoPP;
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Shows the header and colours of one slot; the text colour call may also update ACTALAT.
		/// </summary>
		private void RuotaMessaggio(int IndiceDiRotazione)
		{
			this.lblIntestazioneAllarme.Text = this.m_sIntestazioni[IndiceDiRotazione];
			this.lblIntestazioneAllarme.BackColor = this.ImpostazioneColoreSfondoMessaggio(IndiceDiRotazione);
			this.lblIntestazioneAllarme.ForeColor = this.ImpostazioneColoreTestoMessaggio(IndiceDiRotazione);
		}

		/// <summary>
		/// When the detail window is released, the list comes back if it exists, is hidden and more
		/// than one entry is present. The panel is enabled either way.
		/// </summary>
		private void pfDettaglio_ECS900MouseUp(object sender, MouseEventArgs e)
		{
			if (this.pfLista != null && !this.pfLista.Visible && this.NumeroDiAllarmiPresenti > 1)
			{
				this.pfLista.Show(this);
			}
			base.Enabled = true;
		}

		/// <summary>
		/// Opens the detail for the entry chosen in the list. The list's index is 0-based and the
		/// slots are 1-based, hence the +1. The detail window is created, and its handler attached,
		/// only once.
		/// </summary>
		private void pfLista_ECS900MouseClick(object sender, MouseEventArgs e)
		{
			if (this.pfDettaglio == null)
			{
				this.pfDettaglio = new ECS900FormVisualizzaAllarmi();
				this.pfDettaglio.ECS900MouseUp += new MouseEventHandler(this.pfDettaglio_ECS900MouseUp);
			}
			this.pfDettaglio.ECS900ImpostaTestoAllarme(this.m_sMessaggioAllarme, this.m_Cmsgcol, this.m_Cmsgfrg, (short)this.NumeroDiAllarmiPresenti, (short)(this.pfLista.ECS900RestituisceIndiceSelezionato() + 1));
			if (!this.pfDettaglio.Visible)
			{
				this.pfLista.Visible = false;
				this.pfDettaglio.Show(this);
			}
			// Centres the window horizontally in the space left of the panel and vertically on
			// screen 0. E.g. with panel Left 1800 and width 600, Left is 600, so the window's
			// centre lies at 900.
			this.pfDettaglio.Left = (base.Left - this.pfDettaglio.Width) / 2;
			this.pfDettaglio.Top = (CScreen.ECS900ScreenHeight(0) - this.pfDettaglio.Height) / 2;
		}

		/// <summary>
		/// Closes the temporary messages, then toggles the list when there is more than one entry,
		/// and otherwise toggles the detail of slot 1.
		/// </summary>
		private void lblIntestazioneAllarme_Click(object sender, EventArgs e)
		{
			ECS900MessaggioTemporaneo.ECS900ChiudiMessaggiTemporaneiAttivi(this);
			if (this.NumeroDiAllarmiPresenti > 1)
			{
				if (this.pfLista == null)
				{
					this.pfLista = new ECS900VisualizzaListaAllarmi();
					this.pfLista.ECS900CompilaLista(this.OraAllarmi, this.TipoAllarmi, this.CodiciAllarmi, this.m_sIntestazioni, (short)this.NumeroDiAllarmiPresenti);
					this.pfLista.ECS900MouseClick += new MouseEventHandler(this.pfLista_ECS900MouseClick);
				}
				if (!this.pfLista.Visible)
				{
					// With the list hidden but the detail open, this click only hides the detail;
					// the list opens on the next click.
					if (this.pfDettaglio != null)
					{
						if (!this.pfDettaglio.Visible)
						{
							this.pfLista.ECS900CompilaLista(this.OraAllarmi, this.TipoAllarmi, this.CodiciAllarmi, this.m_sIntestazioni, (short)this.NumeroDiAllarmiPresenti);
							this.pfLista.Show(this);
						}
						else
						{
							this.pfDettaglio.Hide();
						}
					}
					else
					{
						this.pfLista.ECS900CompilaLista(this.OraAllarmi, this.TipoAllarmi, this.CodiciAllarmi, this.m_sIntestazioni, (short)this.NumeroDiAllarmiPresenti);
						this.pfLista.Show(this);
					}
				}
				else
				{
					this.pfLista.Hide();
				}
				this.pfLista.Left = (base.Left - this.pfLista.Width) / 2;
				this.pfLista.Top = (CScreen.ECS900ScreenHeight(0) - this.pfLista.Height) / 2;
				return;
			}
			if (this.pfDettaglio == null)
			{
				this.pfDettaglio = new ECS900FormVisualizzaAllarmi();
				this.pfDettaglio.ECS900MouseUp += new MouseEventHandler(this.pfDettaglio_ECS900MouseUp);
			}
			this.pfDettaglio.ECS900ImpostaTestoAllarme(this.m_sMessaggioAllarme, this.m_Cmsgcol, this.m_Cmsgfrg, (short)this.NumeroDiAllarmiPresenti, 1);
			if (!this.pfDettaglio.Visible)
			{
				this.pfDettaglio.Show(this);
			}
			else
			{
				this.pfDettaglio.Hide();
			}
			this.pfDettaglio.Left = (base.Left - this.pfDettaglio.Width) / 2;
			this.pfDettaglio.Top = (CScreen.ECS900ScreenHeight(0) - this.pfDettaglio.Height) / 2;
		}

		/// <summary>
		/// Ciclo del pannello, ogni secondo: legge dal CNC la tabella allarmi, compone intestazione,
		/// testo e colori di ogni voce, la confronta con la lettura precedente, apre le bande delle
		/// voci nuove o variate, ruota l'intestazione mostrata e memorizza la lettura.
		/// </summary>
		private unsafe void timerAllarmi_Tick(object sender, EventArgs e)
		{
			// Row buffer for Module1.testoallarme: 50 lines of 100 shorts, the layout
			// CompilaTestoMessaggio reads. Being on the stack, it lives only for this call.
			short* pBuff = stackalloc short[50 * 100];
			// The arrays are pinned so the native call can write codes, types and axis indexes
			// straight into their slots.
			fixed (short* pCodici = this.CodiciAllarmi, pTipi = this.TipoAllarmi, pAssi = this.IndiciAssiInAllarme)
			{
				this.m_CodiceUltimoAllarme = (short)this.RestituisceICodiciAllarmiAttuali(10, pCodici, pTipi, pAssi);
			}
			// Slot 0 of the code array holds the count the native call reported.
			this.NumeroDiAllarmiPresenti = this.CodiciAllarmi[0];
			this.Now = DateTime.Now.ToString("HH:mm:ss");
			this.m_sStringaCommentoPP = Module1.LeggeCommentoPP();
			// Marks old slots already matched, so two entries with the same code and type pair
			// with two different old slots.
			bool[] vecchiePrese = new bool[11];
			// A count that differs from the last tick's forces a list refresh; the -1 set in the
			// constructor makes this true on the first tick.
			this.m_VariatiAllarmi = this.NumeroDiAllarmiPresenti != this.m_iNumeroDiAllarmiPresentiMemorizzato;
			for (int i = 1; i <= 10; i += 1)
			{
				if (i > this.NumeroDiAllarmiPresenti)
				{
					// Le voci oltre gli allarmi presenti vengono svuotate, cosi` la rotazione a
					// pannello nascosto non mostra una voce vecchia.
					this.CodiciAllarmi[i] = 0;
					this.TipoAllarmi[i] = 0;
					this.OraAllarmi[i] = "";
					this.m_sIntestazioni[i] = "";
					this.m_sMessaggioAllarme[i] = "";
					continue;
				}
				// Una voce ancora presente (stesso codice e tipo, anche se spostata) ritrova la sua
				// posizione precedente e tiene l'ora della sua comparsa; le altre sono nuove.
				short vecchia = 0;
				for (short j = 1; j <= this.m_iNumeroDiAllarmiPresentiMemorizzato && vecchia == 0; j += 1)
				{
					if (!vecchiePrese[j] && this.CodiciAllarmi[i] == this.OldCodiciAllarmi[j] && this.TipoAllarmi[i] == this.OldTipoAllarmi[j])
					{
						vecchia = j;
						vecchiePrese[j] = true;
					}
				}
				// E.g. an entry now at slot 3 that was at slot 1 last tick keeps OldOraAllarmi[1],
				// while a new entry gets this tick's time.
				this.OraAllarmi[i] = vecchia > 0 ? this.OldOraAllarmi[vecchia] : this.Now;
				this.CompilaIntestazione(i);
				// Module1.testoallarme fills pBuff and returns the line count that
				// CompilaTestoMessaggio uses.
				this.m_iNumeroDiLineeMessaggio[i] = Module1.testoallarme(this.CodiciAllarmi[i], pBuff);
				this.CompilaTestoMessaggio(i, pBuff);
				// Saves the old slot's flag because VerificaTestoVariato may set it. When vecchia
				// is 0, slot 0's flag is read and written back unchanged.
				bool variataVecchia = this.m_bStringaTestoVariata[vecchia];
				if (vecchia == 0 || this.VerificaTestoVariato(vecchia, (short)i))
				{
					// VerificaTestoVariato marca la posizione vecchia; la banda si apre sulla posizione
					// attuale. I colori sono ricalcolati solo per una voce variata: il colore del
					// testo aggiorna ACTALAT, che deve seguire la voce mostrata (la rotazione riparte
					// in questo stesso ciclo).
					this.m_bStringaTestoVariata[vecchia] = variataVecchia;
					this.m_bStringaTestoVariata[i] = true;
					this.m_Cmsgcol[i] = this.ImpostazioneColoreSfondoMessaggio(i);
					this.m_Cmsgfrg[i] = this.ImpostazioneColoreTestoMessaggio(i);
				}
				else
				{
					// La banda di una voce invariata la segue e resta aperta fino al suo tempo; i suoi
					// colori la seguono senza ricalcolo.
					this.m_pBandeMessaggiVisibili[i] = this.m_pOldBandeMessaggiVisibili[vecchia];
					this.m_pOldBandeMessaggiVisibili[vecchia] = null;
					this.m_Cmsgcol[i] = this.m_COldmsgcol[vecchia];
					this.m_Cmsgfrg[i] = this.m_COldmsgfrg[vecchia];
					// An unchanged entry that moved still needs the list redrawn in its new order.
					this.m_VariatiAllarmi |= vecchia != i;
				}
			}
			// Order matters: VisualizzazioneNuoviAllarmi reads this tick's flags and leftover old
			// bands, SalvaNuovaVisualizzazione then copies and clears them, and the stored count
			// bounds the next tick's matching loop.
			this.VisualizzazioneNuoviAllarmi();
			this.SalvaNuovaVisualizzazione();
			this.m_iNumeroDiAllarmiPresentiMemorizzato = (short)this.NumeroDiAllarmiPresenti;
		}

		private void ECS900VisualizzaAllarmi_Move(object sender, EventArgs e)
		{
			// Lista e dettaglio seguono il pannello, come quando vengono aperti.
			if (this.pfLista != null)
			{
				this.pfLista.Left = (base.Left - this.pfLista.Width) / 2;
			}
			if (this.pfDettaglio != null)
			{
				this.pfDettaglio.Left = (base.Left - this.pfDettaglio.Width) / 2;
			}
		}

		private Timer timerAllarmi;

		private Label lblIntestazioneAllarme;

		private IContainer components;

		private short m_iModoBandeAllarmi;

		private short m_iModoBandeAttenzioni;

		private short m_iModoBandeMessaggiTCePLC;

		private short m_iModoBandeCommentiPP;

		/// <summary>
		/// Catalogue id returned by ECS900LoadMessages at Load and used for every header lookup.
		/// </summary>
		private int IDMessaggi;

		private CGestioneMessaggi Messaggi = new CGestioneMessaggi();

		private bool m_bNuovoMessaggioPP;

		private short m_iRitornoStringaCommentoPP;

		private short m_iRitornoStringaCommentoPPMemorizzata;

		private string Now;

		private string m_sOldStringaCommentoPP;

		private string[] OldOraAllarmi;

		private short[] OldCodiciAllarmi;

		private short[] OldTipoAllarmi;

		private short[] OldIndiciAssiInAllarme;

		/// <summary>
		/// Previous tick's bands, indexed by old position. timerAllarmi_Tick nulls the ones it
		/// carries over, and VisualizzazioneNuoviAllarmi closes the rest.
		/// </summary>
		private ECS900MessaggioTemporaneo[] m_pOldBandeMessaggiVisibili;

		private short[] m_iOldNumeroDiLineeMessaggio;

		private Color[] m_COldmsgcol;

		private Color[] m_COldmsgfrg;

		private string[] m_sOldMessaggioAllarme;

		private string[] m_sOldIntestazioni;

		private string m_sStringaCommentoPP;

		private string[] OraAllarmi;

		/// <summary>
		/// Filled by allcnc: slot 0 holds the count and slots 1 to 10 the codes.
		/// </summary>
		private short[] CodiciAllarmi;

		private short[] TipoAllarmi;

		private short[] IndiciAssiInAllarme;

		private ECS900MessaggioTemporaneo[] m_pBandeMessaggiVisibili;

		private short[] m_iNumeroDiLineeMessaggio;

		private Color[] m_Cmsgcol;

		private Color[] m_Cmsgfrg;

		private string[] m_sMessaggioAllarme;

		private string[] m_sIntestazioni;

		/// <summary>
		/// Per-slot flag for a new or changed entry, set in timerAllarmi_Tick and cleared in
		/// SalvaNuovaVisualizzazione.
		/// </summary>
		private bool[] m_bStringaTestoVariata;

		/// <summary>
		/// Slot 1 code returned by the wrapper; zero hides the panel.
		/// </summary>
		private short m_CodiceUltimoAllarme;

		private int NumeroDiAllarmiPresenti;

		private bool m_VariatiAllarmi;

		private short m_CodiceUltimoAllarmeMemorizzato;

		/// <summary>
		/// Count from the previous tick, or -1 before the first tick.
		/// </summary>
		private short m_iNumeroDiAllarmiPresentiMemorizzato;

		/// <summary>
		/// Ticks left before the next header rotation.
		/// </summary>
		private int m_TempoDiRotazione;

		/// <summary>
		/// 1-based slot shown at the next rotation.
		/// </summary>
		private int m_IndiceDiRotazione;

		/// <summary>
		/// Created on first use by the click handlers and reused afterwards.
		/// </summary>
		private ECS900FormVisualizzaAllarmi pfDettaglio;

		private ECS900VisualizzaListaAllarmi pfLista;
	}
}
