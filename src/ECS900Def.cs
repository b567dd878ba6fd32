using System;

namespace QuabeLix
{
	/// <summary>
	/// Definizioni comuni dei controlli ECS900.
	/// </summary>
	public class ECS900Def
	{
		/// <summary>
		/// Tipo della seconda quota (quota destra) di una riga asse. Due gruppi di nomi:
		/// eNessunaQuotaDx ... eMsgTastoF11 usati dal visualizzatore quote, eTipoQuota... usati da
		/// ECS900QuotaAsse2; i nomi che indicano la stessa cosa hanno lo stesso numero.
		/// </summary>
		public enum eTipoQuota
		{
			eNessunaQuotaDx = 0,
			eTipoQuotaNascondi = 0,
			eTipoQuotaErrore = 1,
			eTipoQuotaFollowerError = 2,
			eTipoQuotaDriftValue = 3,
			eTipoQuotaLag = 4,
			eTipoQuotaVelocitàEffettiva = 5,
			eTipoQuotaTorque = 6,
			eTipoQuotaFollowerTorque = 7,
			eStatoDellAsse = 8,
			eTipoQuotaStato = 8,
			eLimitiDelloStandard = 9,
			eTipoQuotaLimiti = 9,
			eNumeroOrdineAsse = 10,
			eErroreDelloStandard = 11,
			eErroreDellAttrezzaggio = 12,
			eTotaleDeglErroriDaStandardEDaAttrezzaggio = 13,
			eNumeroDiRipetizioni = 14,
			eNessunLimiteTaratura = 15,
			eNessunLimiteDiSoftware = 16,
			eMsgTastoF11 = 17
		}

		/// <summary>
		/// Quota letta in precedenza, per slot di visualizzazione.
		/// </summary>
		public enum eOldQuota
		{
			eOldQuotaNormale,
			eOldQuotaPiccolaSx,
			eOldQuotaPiccolaDxDistanceToGo,
			eOldQuotaPiccolaDxError,
			eOldQuotaPiccolaDxReal,
			eOldQuotaPiccolaDxContiSA,
			eOldQuotaPiccolaDxContiSB,
			eOldQuotaCodeSwap,
			eOldQuotaPiccolaDxDrf
		}

		/// <summary>
		/// Livelli di protezione, ordinati: un livello piu' alto vale di piu'. Gli operatori vanno
		/// da 1 a 10, l'utilizzatore e' 20, il costruttore 30; la calibrazione e' del costruttore.
		/// </summary>
		public enum LivelliDiProtezione
		{
			OCS_CALIBRAZIONE = 30
		}
	}
}
