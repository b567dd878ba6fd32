/*
 * A button bar for tool information that shows either mill or lathe buttons, depending on the type
 * of the mounted tool. A 500 ms timer re-reads Module1.TipoUtensileAttuale to pick the set, and
 * Load runs the same check once. The two current-tool buttons toggle one shared
 * ECS900InfoToolMontato panel, while the table, modify, offset and mill preset buttons only hide
 * the bar. Mouse-up from the first five buttons is re-raised as the bar's own ECS900MouseUp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeLix
{
	//*****************************************************************************************************************************
	public partial class ECS900InfoTools : ECS900UserControl
	{
		private ECS900Pulsante btnVisualizzaUtensileAttuale;
		/// <summary>
		/// Enabled in InitializeComponent, so the button set is re-checked every 500 ms for as long
		/// as the control exists.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private ECS900Pulsante btnVisualizzaTabellaUtensili;
		private ECS900Pulsante btnModificaUtensile;
		private ECS900Pulsante btnModificaOffset;
		private ECS900Pulsante btnPreset;
		private ECS900Pulsante btnPresetL1O;
		private ECS900Pulsante btnPresetL1V;
		private ECS900Pulsante btnPresetL2O;
		private ECS900Pulsante btnPresetL2V;
		private ECS900Pulsante ecS900Pulsante1;
		private ECS900Pulsante btnVisualizzaUtensileAttualeLathe;
		private System.ComponentModel.IContainer components;

		public ECS900InfoTools()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnVisualizzaUtensileAttuale = new ECS900Pulsante();
			this.btnVisualizzaTabellaUtensili = new ECS900Pulsante();
			this.btnModificaUtensile = new ECS900Pulsante();
			this.btnModificaOffset = new ECS900Pulsante();
			this.btnPreset = new ECS900Pulsante();
			this.btnPresetL1O = new ECS900Pulsante();
			this.btnPresetL1V = new ECS900Pulsante();
			this.btnPresetL2O = new ECS900Pulsante();
			this.btnPresetL2V = new ECS900Pulsante();
			this.btnVisualizzaUtensileAttualeLathe = new ECS900Pulsante();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btnVisualizzaUtensileAttuale
			// 
			this.btnVisualizzaUtensileAttuale.AutoSize = true;
			this.btnVisualizzaUtensileAttuale.BackColor = System.Drawing.Color.Black;
			this.btnVisualizzaUtensileAttuale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnVisualizzaUtensileAttuale.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLINFO_UTENSILE_ATTIVO;
			this.btnVisualizzaUtensileAttuale.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnVisualizzaUtensileAttuale.ECS900IdentificationControlString = "";
			this.btnVisualizzaUtensileAttuale.ECS900Moveable = false;
			this.btnVisualizzaUtensileAttuale.ECS900PasswordLockable = false;
			this.btnVisualizzaUtensileAttuale.ECS900Resizeable = false;
			this.btnVisualizzaUtensileAttuale.Location = new System.Drawing.Point(-1, 0);
			this.btnVisualizzaUtensileAttuale.Margin = new System.Windows.Forms.Padding(0);
			this.btnVisualizzaUtensileAttuale.Name = "btnVisualizzaUtensileAttuale";
			this.btnVisualizzaUtensileAttuale.Size = new System.Drawing.Size(70, 67);
			this.btnVisualizzaUtensileAttuale.TabIndex = 160;
			this.btnVisualizzaUtensileAttuale.TestoPulsante = "";
			this.btnVisualizzaUtensileAttuale.ECS900Click += new System.EventHandler(this.btnVisualizzaUtensileAttuale_ECS900Click);
			this.btnVisualizzaUtensileAttuale.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ECS900MouseUp);
			// 
			// btnVisualizzaTabellaUtensili
			// 
			this.btnVisualizzaTabellaUtensili.AutoSize = true;
			this.btnVisualizzaTabellaUtensili.BackColor = System.Drawing.Color.Black;
			this.btnVisualizzaTabellaUtensili.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnVisualizzaTabellaUtensili.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLVIEW_MCODE;
			this.btnVisualizzaTabellaUtensili.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnVisualizzaTabellaUtensili.ECS900IdentificationControlString = "";
			this.btnVisualizzaTabellaUtensili.ECS900Moveable = false;
			this.btnVisualizzaTabellaUtensili.ECS900PasswordLockable = false;
			this.btnVisualizzaTabellaUtensili.ECS900Resizeable = false;
			this.btnVisualizzaTabellaUtensili.Location = new System.Drawing.Point(69, 0);
			this.btnVisualizzaTabellaUtensili.Margin = new System.Windows.Forms.Padding(0);
			this.btnVisualizzaTabellaUtensili.Name = "btnVisualizzaTabellaUtensili";
			this.btnVisualizzaTabellaUtensili.Size = new System.Drawing.Size(70, 67);
			this.btnVisualizzaTabellaUtensili.TabIndex = 162;
			this.btnVisualizzaTabellaUtensili.TestoPulsante = "";
			this.btnVisualizzaTabellaUtensili.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			this.btnVisualizzaTabellaUtensili.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ECS900MouseUp);
			// 
			// btnModificaUtensile
			// 
			this.btnModificaUtensile.AutoSize = true;
			this.btnModificaUtensile.BackColor = System.Drawing.Color.Black;
			this.btnModificaUtensile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnModificaUtensile.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLMODIFY_MCODE;
			this.btnModificaUtensile.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnModificaUtensile.ECS900IdentificationControlString = "";
			this.btnModificaUtensile.ECS900Moveable = false;
			this.btnModificaUtensile.ECS900PasswordLockable = false;
			this.btnModificaUtensile.ECS900Resizeable = false;
			this.btnModificaUtensile.Location = new System.Drawing.Point(139, 0);
			this.btnModificaUtensile.Margin = new System.Windows.Forms.Padding(0);
			this.btnModificaUtensile.Name = "btnModificaUtensile";
			this.btnModificaUtensile.Size = new System.Drawing.Size(70, 67);
			this.btnModificaUtensile.TabIndex = 163;
			this.btnModificaUtensile.TestoPulsante = "";
			this.btnModificaUtensile.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			this.btnModificaUtensile.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ECS900MouseUp);
			// 
			// btnModificaOffset
			// 
			this.btnModificaOffset.AutoSize = true;
			this.btnModificaOffset.BackColor = System.Drawing.Color.Black;
			this.btnModificaOffset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnModificaOffset.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLMODIF_OFFSET_MCODE;
			this.btnModificaOffset.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnModificaOffset.ECS900IdentificationControlString = "";
			this.btnModificaOffset.ECS900Moveable = false;
			this.btnModificaOffset.ECS900PasswordLockable = false;
			this.btnModificaOffset.ECS900Resizeable = false;
			this.btnModificaOffset.Location = new System.Drawing.Point(209, 0);
			this.btnModificaOffset.Margin = new System.Windows.Forms.Padding(0);
			this.btnModificaOffset.Name = "btnModificaOffset";
			this.btnModificaOffset.Size = new System.Drawing.Size(70, 67);
			this.btnModificaOffset.TabIndex = 164;
			this.btnModificaOffset.TestoPulsante = "";
			this.btnModificaOffset.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			this.btnModificaOffset.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ECS900MouseUp);
			// 
			// btnPreset
			// 
			this.btnPreset.AutoSize = true;
			this.btnPreset.BackColor = System.Drawing.Color.Black;
			this.btnPreset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnPreset.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLPRESET_MCODE;
			this.btnPreset.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnPreset.ECS900IdentificationControlString = "";
			this.btnPreset.ECS900Moveable = false;
			this.btnPreset.ECS900PasswordLockable = false;
			this.btnPreset.ECS900Resizeable = false;
			this.btnPreset.Location = new System.Drawing.Point(279, 0);
			this.btnPreset.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset.Name = "btnPreset";
			this.btnPreset.Size = new System.Drawing.Size(70, 67);
			this.btnPreset.TabIndex = 165;
			this.btnPreset.TestoPulsante = "";
			this.btnPreset.ECS900Click += new System.EventHandler(this.btn_ECS900Click);
			this.btnPreset.ECS900MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ECS900MouseUp);
			// 
			// btnPresetL1O
			// 
			this.btnPresetL1O.AutoSize = true;
			this.btnPresetL1O.BackColor = System.Drawing.Color.Black;
			this.btnPresetL1O.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnPresetL1O.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLPRESET_L1O_MCODE;
			this.btnPresetL1O.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnPresetL1O.ECS900IdentificationControlString = "";
			this.btnPresetL1O.ECS900Moveable = false;
			this.btnPresetL1O.ECS900PasswordLockable = false;
			this.btnPresetL1O.ECS900Resizeable = false;
			this.btnPresetL1O.Location = new System.Drawing.Point(279, 0);
			this.btnPresetL1O.Margin = new System.Windows.Forms.Padding(0);
			this.btnPresetL1O.Name = "btnPresetL1O";
			this.btnPresetL1O.Size = new System.Drawing.Size(70, 67);
			this.btnPresetL1O.TabIndex = 166;
			this.btnPresetL1O.TestoPulsante = "";
			// 
			// btnPresetL1V
			// 
			this.btnPresetL1V.AutoSize = true;
			this.btnPresetL1V.BackColor = System.Drawing.Color.Black;
			this.btnPresetL1V.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnPresetL1V.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLPRESET_L1V_MCODE;
			this.btnPresetL1V.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnPresetL1V.ECS900IdentificationControlString = "";
			this.btnPresetL1V.ECS900Moveable = false;
			this.btnPresetL1V.ECS900PasswordLockable = false;
			this.btnPresetL1V.ECS900Resizeable = false;
			this.btnPresetL1V.Location = new System.Drawing.Point(279, 0);
			this.btnPresetL1V.Margin = new System.Windows.Forms.Padding(0);
			this.btnPresetL1V.Name = "btnPresetL1V";
			this.btnPresetL1V.Size = new System.Drawing.Size(70, 67);
			this.btnPresetL1V.TabIndex = 167;
			this.btnPresetL1V.TestoPulsante = "";
			// 
			// btnPresetL2O
			// 
			this.btnPresetL2O.AutoSize = true;
			this.btnPresetL2O.BackColor = System.Drawing.Color.Black;
			this.btnPresetL2O.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnPresetL2O.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLPRESET_L2O_MCODE;
			this.btnPresetL2O.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnPresetL2O.ECS900IdentificationControlString = "";
			this.btnPresetL2O.ECS900Moveable = false;
			this.btnPresetL2O.ECS900PasswordLockable = false;
			this.btnPresetL2O.ECS900Resizeable = false;
			this.btnPresetL2O.Location = new System.Drawing.Point(349, 0);
			this.btnPresetL2O.Margin = new System.Windows.Forms.Padding(0);
			this.btnPresetL2O.Name = "btnPresetL2O";
			this.btnPresetL2O.Size = new System.Drawing.Size(70, 67);
			this.btnPresetL2O.TabIndex = 168;
			this.btnPresetL2O.TestoPulsante = "";
			// 
			// btnPresetL2V
			// 
			this.btnPresetL2V.AutoSize = true;
			this.btnPresetL2V.BackColor = System.Drawing.Color.Black;
			this.btnPresetL2V.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnPresetL2V.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLPRESET_L2V_MCODE;
			this.btnPresetL2V.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnPresetL2V.ECS900IdentificationControlString = "";
			this.btnPresetL2V.ECS900Moveable = false;
			this.btnPresetL2V.ECS900PasswordLockable = false;
			this.btnPresetL2V.ECS900Resizeable = false;
			this.btnPresetL2V.Location = new System.Drawing.Point(349, 0);
			this.btnPresetL2V.Margin = new System.Windows.Forms.Padding(0);
			this.btnPresetL2V.Name = "btnPresetL2V";
			this.btnPresetL2V.Size = new System.Drawing.Size(71, 67);
			this.btnPresetL2V.TabIndex = 169;
			this.btnPresetL2V.TestoPulsante = "";
			// 
			// btnVisualizzaUtensileAttualeLathe
			// 
			this.btnVisualizzaUtensileAttualeLathe.AutoSize = true;
			this.btnVisualizzaUtensileAttualeLathe.BackColor = System.Drawing.Color.Black;
			this.btnVisualizzaUtensileAttualeLathe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnVisualizzaUtensileAttualeLathe.ComandoDaEseguire = ECS900Pulsante.eComandiDaEseguire.TOOLINFO_UTENSILE_ATTIVO_LATHE;
			this.btnVisualizzaUtensileAttualeLathe.DimensionePulsante = ECS900Pulsante.eDimensione.NORMALE;
			this.btnVisualizzaUtensileAttualeLathe.ECS900IdentificationControlString = "";
			this.btnVisualizzaUtensileAttualeLathe.ECS900Moveable = false;
			this.btnVisualizzaUtensileAttualeLathe.ECS900PasswordLockable = false;
			this.btnVisualizzaUtensileAttualeLathe.ECS900Resizeable = false;
			this.btnVisualizzaUtensileAttualeLathe.Location = new System.Drawing.Point(-1, 0);
			this.btnVisualizzaUtensileAttualeLathe.Margin = new System.Windows.Forms.Padding(0);
			this.btnVisualizzaUtensileAttualeLathe.Name = "btnVisualizzaUtensileAttualeLathe";
			this.btnVisualizzaUtensileAttualeLathe.Size = new System.Drawing.Size(70, 67);
			this.btnVisualizzaUtensileAttualeLathe.TabIndex = 173;
			this.btnVisualizzaUtensileAttualeLathe.TestoPulsante = "";
			this.btnVisualizzaUtensileAttualeLathe.ECS900Click += new System.EventHandler(this.btnVisualizzaUtensileAttualeLathe_ECS900Click);
			// 
			// ECS900InfoTools
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.btnVisualizzaUtensileAttualeLathe);
			this.Controls.Add(this.btnPresetL2V);
			this.Controls.Add(this.btnPresetL2O);
			this.Controls.Add(this.btnPresetL1V);
			this.Controls.Add(this.btnPresetL1O);
			this.Controls.Add(this.btnPreset);
			this.Controls.Add(this.btnModificaUtensile);
			this.Controls.Add(this.btnVisualizzaTabellaUtensili);
			this.Controls.Add(this.btnVisualizzaUtensileAttuale);
			this.Controls.Add(this.btnModificaOffset);
			this.ECS900IdentificationControlString = "TOOL_INFO_BUTTONS";
			this.ECS900Moveable = true;
			this.ECS900PasswordLockable = true;
			this.ECS900Resizeable = true;
			this.Name = "ECS900InfoTools";
			this.Size = new System.Drawing.Size(420, 67);
			this.Load += new System.EventHandler(this.ECS900InfoTools_Load);
			this.VisibleChanged += new System.EventHandler(this.ECS900InfoTools_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		[Category("ECS900")]
		public new event MouseEventHandler ECS900MouseUp;
		/// <summary>
		/// The delegate is copied into a local first, so a handler removed between the null check
		/// and the call cannot leave a null invocation.
		/// </summary>
		protected void raise_ECS900MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseEventHandler handler;
			handler = ECS900MouseUp;

			if (handler != null) handler(sender, e);
		}

		#region UserControl overrides

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// base.Dispose sits in finally, so base cleanup still runs if components.Dispose
			// throws.
			if (disposing) { try { 
				if (components != null)
				{
					components.Dispose();
				}
			}
			finally { base.Dispose(true); } } else base.Dispose(false);
		}

		#endregion

		/// <summary>
		/// Sceglie i pulsanti da fresa o da tornio secondo il tipo dell'utensile montato letto dal
		/// CNC (0 = fresa).
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Any nonzero value counts as lathe. Mill and lathe buttons share locations x = -1 and
			// x = 279, so each tick shows only one of the two sets.
			bool bTornio = Module1.TipoUtensileAttuale != 0;
			this.btnVisualizzaUtensileAttuale.Visible = !bTornio;
			this.btnPreset.Visible = !bTornio;
			this.btnVisualizzaUtensileAttualeLathe.Visible = bTornio;
			this.btnPresetL1O.Visible = bTornio;
			this.btnPresetL1V.Visible = bTornio;
			this.btnPresetL2O.Visible = bTornio;
			this.btnPresetL2V.Visible = bTornio;
		}

		private void ECS900InfoTools_Load(object sender, EventArgs e)
		{
			// La barra compare gia' con i pulsanti giusti, senza attendere il primo tick
			timer1_Tick(sender, e);
		}

		private void btn_ECS900Click(object sender, EventArgs e)
		{
			// Closes the bar after a click on the table, modify, offset or mill preset button.
			this.Hide();
		}

		private void btn_ECS900MouseUp(object sender, MouseEventArgs e)
		{
			// Forwards mouse-up from a child button as the bar's own ECS900MouseUp event.
			raise_ECS900MouseUp(sender, e);
		}

		/// <summary>
		/// Shared by both current-tool handlers. It is created on the first click of either one, so
		/// both buttons toggle the same panel.
		/// </summary>
		private Control pfToolAtt;
		private void btnVisualizzaUtensileAttuale_ECS900Click(object sender, EventArgs e)
		{
			if (pfToolAtt == null)
			{
				pfToolAtt = new ECS900InfoToolMontato();
				// Requires the bar to be hosted in a form, because the panel is added to that form
				// and not to this bar.
				this.FindForm().Controls.Add(pfToolAtt);
				// Hidden right after creation so the visibility check below shows it, which means
				// the first click opens the panel.
				pfToolAtt.Hide();
				pfToolAtt.BringToFront();
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
			}
			if (!pfToolAtt.Visible)
			{
				pfToolAtt.Show();
				pfToolAtt.BringToFront();
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
			}
			else
			{
				pfToolAtt.Hide();
			}

			// The bar closes whether the panel was just shown or just hidden.
			this.Hide();
		}

		private void ECS900InfoTools_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				// Raised to the top each time it appears, so controls added to the form later
				// cannot cover it.
				this.BringToFront();
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
			}
		}

		/// <summary>
		/// Same toggle as the mill button, working on the same pfToolAtt instance.
		/// </summary>
		private void btnVisualizzaUtensileAttualeLathe_ECS900Click(object sender, EventArgs e)
		{
			if (pfToolAtt == null)
			{
				pfToolAtt = new ECS900InfoToolMontato();
				this.FindForm().Controls.Add(pfToolAtt);
				pfToolAtt.Hide();
				pfToolAtt.BringToFront();
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
			}
			if (!pfToolAtt.Visible)
			{
				pfToolAtt.Show();
				pfToolAtt.BringToFront();
				ECS900DebugConsole.ECS900ConsoleDebugWriteLine("Oggetto " + this.Name + " ha richiesto il BringToFront()");
			}
			else
			{
				pfToolAtt.Hide();
			}

			this.Hide();
		}

	}
	//*****************************************************************************************************************************
}
