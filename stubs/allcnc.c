/* Stand-in for allcnc of the CNC's native library ECSLib.dll (built into libECSLib.so).
   It keeps the alarm table that the example and the tests set with setallcnc; it computes nothing. */

#define MAX_ALLARMI 64

static short NumeroAllarmi;
static short CodiciAllarmi[MAX_ALLARMI + 1];
static short TipiAllarmi[MAX_ALLARMI + 1];
static short IndiciAssi[MAX_ALLARMI + 1];

/* Tabella allarmi attiva: allarm_cod[0] = numero di allarmi, voci da 1 (al piu' MaxAlarmsReq) */
void allcnc(short MaxAlarmsReq, short *allarm_cod, short *allarm_typ, short *index_axs)
{
	short i;
	short n = NumeroAllarmi < MaxAlarmsReq ? NumeroAllarmi : MaxAlarmsReq;
	allarm_cod[0] = n;
	for (i = 1; i <= n; i++)
	{
		allarm_cod[i] = CodiciAllarmi[i];
		allarm_typ[i] = TipiAllarmi[i];
		index_axs[i] = IndiciAssi[i];
	}
}

/* Imposta la tabella allarmi: n voci, ciascun vettore con le voci da 0 */
void setallcnc(short n, const short *cod, const short *typ, const short *axs)
{
	short i;
	NumeroAllarmi = n < MAX_ALLARMI ? n : MAX_ALLARMI;
	for (i = 1; i <= NumeroAllarmi; i++)
	{
		CodiciAllarmi[i] = cod[i - 1];
		TipiAllarmi[i] = typ[i - 1];
		IndiciAssi[i] = axs[i - 1];
	}
}
