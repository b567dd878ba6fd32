using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	/// <summary>
	/// Lista di scelta: lwLista riempie il controllo; un click su una riga lancia
	/// ECS900lwLista_MouseClick con quella riga selezionata.
	/// </summary>
	public class ECS900ListView : ECS900UserControl
	{
		public delegate void ECS900EventHandlerSelezione();

		public ListView lwLista;

		public ECS900ListView() : base()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lwLista = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// lwLista
			// 
			this.lwLista.BackColor = System.Drawing.Color.Black;
			this.lwLista.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lwLista.ForeColor = System.Drawing.Color.White;
			this.lwLista.FullRowSelect = true;
			this.lwLista.HideSelection = false;
			this.lwLista.MultiSelect = false;
			this.lwLista.Name = "lwLista";
			this.lwLista.TabIndex = 0;
			this.lwLista.UseCompatibleStateImageBehavior = false;
			this.lwLista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lwLista_MouseClick);
			this.lwLista.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ECS900UserControl_MouseDown);
			// 
			// ECS900ListView
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.Controls.Add(this.lwLista);
			this.Name = "ECS900ListView";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(250, 200);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		[Category("CALMERIO")]
		public event ECS900EventHandlerSelezione ECS900lwLista_MouseClick;

		/// <summary>
		/// Una riga scelta: si avvisa chi ospita la lista, che legge lwLista.SelectedIndices[0].
		/// </summary>
		private void lwLista_MouseClick(object sender, MouseEventArgs e)
		{
			ECS900EventHandlerSelezione eventHandler = ECS900lwLista_MouseClick;
			if (eventHandler != null && lwLista.SelectedIndices.Count > 0)
			{
				eventHandler();
			}
		}

		/// <summary>
		/// Riempie la lista: le intestazioni diventano colonne, ogni cella di Elementi (riga per
		/// riga) diventa una voce, nell'ordine.
		/// </summary>
		public void ECS900CompilaLista(string[] Intestazioni, string[,] Elementi, int NumeroRighe, int NumeroColonne)
		{
			lwLista.BeginUpdate();
			lwLista.Clear();
			for (int i = 0; i < Intestazioni.Length; i++)
			{
				lwLista.Columns.Add(Intestazioni[i]);
			}
			for (int Riga = 0; Riga < NumeroRighe; Riga++)
			{
				for (int Colonna = 0; Colonna < NumeroColonne; Colonna++)
				{
					lwLista.Items.Add(Elementi[Riga, Colonna]);
				}
			}
			lwLista.EndUpdate();
		}
	}
}
