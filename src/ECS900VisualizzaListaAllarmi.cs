/*
 * Shows the alarms currently present as a four-column details list and reports which row the
 * operator clicked. ECS900CompilaLista rebuilds the rows from parallel arrays. A click on a row
 * stores its zero-based index and raises ECS900MouseClick, and the host then reads that index with
 * ECS900RestituisceIndiceSelezionato.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Lista degli allarmi presenti (ora, tipo, codice, intestazione), aperta dal pannello allarmi
	/// quando gli allarmi sono piu` di uno. Il clic su una riga la seleziona e genera ECS900MouseClick.
	/// </summary>
	public class ECS900VisualizzaListaAllarmi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lwAllarmi;

		private System.Windows.Forms.ColumnHeader chOra;

		private System.Windows.Forms.ColumnHeader chTipo;

		private System.Windows.Forms.ColumnHeader chCodice;

		private System.Windows.Forms.ColumnHeader chIntestazione;

		/// <summary>
		/// Riga scelta per ultima, contata da 0 (la voce 1 degli allarmi e` la riga 0).
		/// </summary>
		private int m_iIndiceSelezionato = 0;

		[System.ComponentModel.Category( "ECS900" )]
		public event System.Windows.Forms.MouseEventHandler ECS900MouseClick;

		public ECS900VisualizzaListaAllarmi()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Riempie la lista con le voci da 1 a NumeroDiAllarmiPresenti degli array del pannello.
		/// </summary>
		public void ECS900CompilaLista( string[] OraAllarmi, short[] TipoAllarmi, short[] CodiciAllarmi, string[] Intestazioni, short NumeroDiAllarmiPresenti )
		{
			lwAllarmi.BeginUpdate();
			lwAllarmi.Items.Clear();
			// Entry 0 of every array is skipped, so each array needs at least
			// NumeroDiAllarmiPresenti + 1 items. With 3 alarms, rows 0, 1 and 2 come from entries
			// 1, 2 and 3. A count of zero or less leaves the list empty.
			for ( int i = 1; i <= NumeroDiAllarmiPresenti; i++ )
			{
				lwAllarmi.Items.Add( new ListViewItem( new string[] { OraAllarmi[i], TipoAllarmi[i].ToString(), CodiciAllarmi[i].ToString(), Intestazioni[i] } ) );
			}
			lwAllarmi.EndUpdate();
		}

		public int ECS900RestituisceIndiceSelezionato()
		{
			// Stays 0 until a row is clicked, and refilling the list does not reset it.
			return m_iIndiceSelezionato;
		}

		private void lwAllarmi_MouseClick( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			// Un clic fuori dalle righe non sceglie nulla
			ListViewItem Riga = lwAllarmi.GetItemAt( e.X, e.Y );
			if ( Riga == null )
				return;
			// Stored before the event is raised, so a handler that reads the index sees the row
			// just clicked.
			m_iIndiceSelezionato = Riga.Index;
			// Avvisa il pannello
			if ( ECS900MouseClick != null )
				ECS900MouseClick( sender, e );
		}

		private void InitializeComponent()
		{
			this.lwAllarmi = new System.Windows.Forms.ListView();
			this.chOra = new System.Windows.Forms.ColumnHeader();
			this.chTipo = new System.Windows.Forms.ColumnHeader();
			this.chCodice = new System.Windows.Forms.ColumnHeader();
			this.chIntestazione = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lwAllarmi
			// 
			this.lwAllarmi.BackColor = System.Drawing.Color.Black;
			this.lwAllarmi.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] { this.chOra, this.chTipo, this.chCodice, this.chIntestazione } );
			this.lwAllarmi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lwAllarmi.Font = new System.Drawing.Font( "HandelGotDLig", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lwAllarmi.ForeColor = System.Drawing.Color.White;
			this.lwAllarmi.FullRowSelect = true;
			this.lwAllarmi.HideSelection = false;
			this.lwAllarmi.MultiSelect = false;
			this.lwAllarmi.Name = "lwAllarmi";
			this.lwAllarmi.View = System.Windows.Forms.View.Details;
			this.lwAllarmi.MouseClick += new System.Windows.Forms.MouseEventHandler( this.lwAllarmi_MouseClick );
			this.chOra.Text = "Ora";
			this.chOra.Width = 90;
			this.chTipo.Text = "Tipo";
			this.chTipo.Width = 50;
			this.chCodice.Text = "Codice";
			this.chCodice.Width = 80;
			this.chIntestazione.Text = "Intestazione";
			this.chIntestazione.Width = 560;
			// 
			// ECS900VisualizzaListaAllarmi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size( 786, 300 );
			this.ControlBox = false;
			this.Controls.Add( this.lwAllarmi );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ECS900VisualizzaListaAllarmi";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout( false );
		}
	}
}
