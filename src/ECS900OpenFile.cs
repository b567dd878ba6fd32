/*
 * A borderless dialog for picking a file from one folder. The caller sets the starting folder and
 * a list of name filters, then shows the form. When it becomes visible, or the folder or filter
 * text changes while it is shown, the list is refilled with the matching file names. Ok saves the
 * typed or picked name and the folder for the caller to read, while Annulla empties the saved
 * name.
 */
#region Using directives

using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion
namespace QuabeLix
{
    public class ECS900OpenFile : System.Windows.Forms.Form
    {   
        /// <summary>
        /// sNomeFile is set by both buttons, but sPath only by Ok, so it stays null until the first
        /// Ok.
        /// </summary>
        string sNomeFile;
        string sPath;
        string sFiltroNome;
        string sPathIniziale;

        private System.Windows.Forms.ComboBox cbPath;
        private System.Windows.Forms.ListBox lbListaFiles;
        private System.Windows.Forms.ComboBox cbFiltroNome;
        private System.Windows.Forms.TextBox tbNomeFile;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ImageList IlTastiStretti;
        private System.Windows.Forms.Button button2;
        private System.ComponentModel.IContainer components;

public ECS900OpenFile()
    {
    InitializeComponent();
    }

#region Windows Forms Designer generated code

private void InitializeComponent()
{
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECS900OpenFile));
    this.cbPath = new System.Windows.Forms.ComboBox();
    this.lbListaFiles = new System.Windows.Forms.ListBox();
    this.cbFiltroNome = new System.Windows.Forms.ComboBox();
    this.tbNomeFile = new System.Windows.Forms.TextBox();
    this.button1 = new System.Windows.Forms.Button();
    this.IlTastiStretti = new System.Windows.Forms.ImageList(this.components);
    this.button2 = new System.Windows.Forms.Button();
    this.SuspendLayout();

    this.cbPath.BackColor = System.Drawing.SystemColors.InfoText;
    this.cbPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.cbPath.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
    this.cbPath.FormattingEnabled = true;
    this.cbPath.Location = new System.Drawing.Point(12, 11);
    this.cbPath.Name = "cbPath";
    this.cbPath.Size = new System.Drawing.Size(297, 32);
    this.cbPath.TabIndex = 0;
    this.cbPath.SelectedIndexChanged += new System.EventHandler(this.cbPath_SelectedIndexChanged);
    this.cbPath.SelectedValueChanged += new System.EventHandler(this.cbPath_SelectedValueChanged);
    this.cbPath.TextChanged += new System.EventHandler(this.cbPath_TextChanged);

    this.lbListaFiles.BackColor = System.Drawing.Color.Black;
    this.lbListaFiles.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
    this.lbListaFiles.FormattingEnabled = true;
    this.lbListaFiles.ItemHeight = 25;
    this.lbListaFiles.Items.AddRange(new object[] {
            "Pippo",
            "Pluto",
            "Topolino",
            "Paperino",
            "Qui",
            "Quo",
            "Qua"});
    this.lbListaFiles.Location = new System.Drawing.Point(12, 49);
    this.lbListaFiles.Name = "lbListaFiles";
    this.lbListaFiles.Size = new System.Drawing.Size(297, 254);
    this.lbListaFiles.TabIndex = 1;
    this.lbListaFiles.SelectedIndexChanged += new System.EventHandler(this.lbListaFiles_SelectedIndexChanged);

    this.cbFiltroNome.BackColor = System.Drawing.SystemColors.InfoText;
    this.cbFiltroNome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.cbFiltroNome.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
    this.cbFiltroNome.FormattingEnabled = true;
    this.cbFiltroNome.Items.AddRange(new object[] {
            "File Part Program (*.pp)",
            "Tutti i files            (*.*)"});
    this.cbFiltroNome.Location = new System.Drawing.Point(12, 346);
    this.cbFiltroNome.Name = "cbFiltroNome";
    this.cbFiltroNome.Size = new System.Drawing.Size(297, 32);
    this.cbFiltroNome.TabIndex = 2;
    this.cbFiltroNome.Visible = false;
    this.cbFiltroNome.SelectedIndexChanged += new System.EventHandler(this.cbFiltroNome_SelectedIndexChanged);
    this.cbFiltroNome.TextChanged += new System.EventHandler(this.cbFiltroNome_TextChanged);

    this.tbNomeFile.BackColor = System.Drawing.Color.Black;
    this.tbNomeFile.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
    this.tbNomeFile.Location = new System.Drawing.Point(12, 309);
    this.tbNomeFile.Name = "tbNomeFile";
    this.tbNomeFile.Size = new System.Drawing.Size(297, 31);
    this.tbNomeFile.TabIndex = 3;

    this.button1.BackColor = System.Drawing.Color.Black;
    this.button1.FlatAppearance.BorderSize = 0;
    this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
    this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
    this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button1.ForeColor = System.Drawing.Color.White;
    this.button1.ImageIndex = 0;
    this.button1.ImageList = this.IlTastiStretti;
    this.button1.Location = new System.Drawing.Point(158, 384);
    this.button1.Margin = new System.Windows.Forms.Padding(0);
    this.button1.Name = "button1";
    this.button1.Size = new System.Drawing.Size(67, 33);
    this.button1.TabIndex = 4;
    this.button1.Text = "Ok";
    this.button1.UseVisualStyleBackColor = false;
    this.button1.Click += new System.EventHandler(this.button1_Click);
    this.button1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
    this.button1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);

    this.IlTastiStretti.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IlTastiStretti.ImageStream")));
    this.IlTastiStretti.TransparentColor = System.Drawing.Color.Fuchsia;
    this.IlTastiStretti.Images.SetKeyName(0, "PULSANTE_MEDIO_VUOTO_01.bmp");
    this.IlTastiStretti.Images.SetKeyName(1, "PULSANTE_MEDIO_VUOTO_02.bmp");
    this.IlTastiStretti.Images.SetKeyName(2, "PULSANTE_MEDIO_VUOTO_03.bmp");

    this.button2.BackColor = System.Drawing.Color.Black;
    this.button2.FlatAppearance.BorderSize = 0;
    this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
    this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
    this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button2.ForeColor = System.Drawing.Color.White;
    this.button2.ImageIndex = 0;
    this.button2.ImageList = this.IlTastiStretti;
    this.button2.Location = new System.Drawing.Point(242, 384);
    this.button2.Margin = new System.Windows.Forms.Padding(0);
    this.button2.Name = "button2";
    this.button2.Size = new System.Drawing.Size(67, 33);
    this.button2.TabIndex = 5;
    this.button2.Text = "Annulla";
    this.button2.UseVisualStyleBackColor = false;
    this.button2.Click += new System.EventHandler(this.button2_Click);
    this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btns_MouseDown);
    this.button2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btns_MouseUp);

    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.SystemColors.ControlText;
    this.ClientSize = new System.Drawing.Size(318, 426);
    this.Controls.Add(this.button2);
    this.Controls.Add(this.button1);
    this.Controls.Add(this.tbNomeFile);
    this.Controls.Add(this.cbFiltroNome);
    this.Controls.Add(this.lbListaFiles);
    this.Controls.Add(this.cbPath);
    this.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    this.Name = "ECS900OpenFile";
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Load += new System.EventHandler(this.ECS900OpenFile_Load);
    this.VisibleChanged += new System.EventHandler(this.ECS900OpenFile_VisibleChanged);
    this.ResumeLayout(false);
    this.PerformLayout();

}

#endregion

private void ECS900OpenFile_Load(object sender, EventArgs e)
    {
        
    }
        


    public void ImpostaPathIniziale(string PathIniziale)
    {
        sPathIniziale = PathIniziale;
        // Setting the text raises TextChanged, which relists the folder only if the form is
        // already visible.
        cbPath.Text = PathIniziale;
    }        

    /// <summary>
    /// Risultato della scelta fatta con Ok: nome del file e cartella; dopo Annulla il nome e' vuoto.
    /// </summary>
    public string RestituisceNomeFile()
    {
        return sNomeFile;
    }

    public string RestituiscePath()
    {
        return sPath;
    }

    public void ImpostaFiltro(string Filtro)
    {
        sFiltroNome = Filtro;
        // Filtro must not be null, because SetFiltri calls IndexOf on it at once.
        SetFiltri();
    }

    /// <summary>
    /// Splits sFiltroNome on semicolons, then on line breaks if any remain, and adds each piece to
    /// the filter combo. For example, "*.pp;*.txt" finds ';' at 4, adds "*.pp" and moves nStart to
    /// 5. It then finds no separator and no line break, so it adds the rest, "*.txt".
    /// </summary>
    void SetFiltri()
    {
        int nStart = 0;

        string sSeparatore = ";";
        int p;
        string sStringa;

        cbFiltroNome.Items.Clear();
        while (true)
            {
            // Legge il prossimo filtro
            p = sFiltroNome.IndexOf(sSeparatore, nStart);               
            
            if(p > 0)
                {
                // Estrae il filtro corrente
                sStringa = sFiltroNome.Substring(nStart, p - nStart);

                // Aggiunge il filtro alla lista
                cbFiltroNome.Items.Add(sStringa);

                nStart = p + sSeparatore.Length;
                }
            else
                {
                // Siamo all'inizio di una nuova List
                if (sSeparatore != Environment.NewLine && sFiltroNome.Contains(Environment.NewLine))
                    {
                    sSeparatore =  Environment.NewLine;
                    }
                else
                    {
                    // The nStart == 0 case lets an empty filter still add one empty entry, so
                    // Items[0] below exists. A trailing separator adds nothing.
                    if (nStart < sFiltroNome.Length || nStart == 0)
                        {
                        sStringa = sFiltroNome.Substring(nStart, sFiltroNome.Length - nStart);
                        cbFiltroNome.Items.Add(sStringa);
                        }
                    // Esce dal ciclo
                    break;
                    }
                }
            }
            
            // Choosing the first filter raises TextChanged, so a visible form relists with it.
            cbFiltroNome.Text = cbFiltroNome.Items[0].ToString();
            }

        private void lbListaFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the picked name into the box that Ok reads; typing there afterwards overrides
            // the pick.
            tbNomeFile.Text = lbListaFiles.Text;
        }

        private void cbPath_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            lbListaFiles.Items.Add(cbPath.Text);
        }       

        private void button2_Click(System.Object sender, System.EventArgs e)
        {
            tbNomeFile.Text = "";
            // sPath is left as it was, keeping the folder from any earlier Ok.
            sNomeFile = "";
            // Chiusa come dialogo modale: con il solo Hide, Mono lascia disabilitata la finestra sotto
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void button1_Click(System.Object sender, System.EventArgs e)
        {
            sNomeFile = tbNomeFile.Text;
            sPath = cbPath.Text;
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void cbFiltroNome_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
        }

        private void ECS900OpenFile_VisibleChanged(System.Object sender, System.EventArgs e)
        {
            CaricaFileNellaListBox();
        }

        void CaricaFileNellaListBox()
        {
            // VisibleChanged also fires on hide, and this check skips relisting then. The list is
            // cleared before the folder test, so a missing folder shows an empty list.
            if (this.Visible == true)
                {
                lbListaFiles.Items.Clear();

                if (Directory.Exists(cbPath.Text) == true)
                {
                    // Il filtro scelto ("" = tutti i file)
                    string sFiltro = (cbFiltroNome.Text != "") ? cbFiltroNome.Text : "*";
                    IEnumerator Elenco = Directory.GetFiles(cbPath.Text, sFiltro).GetEnumerator();
                    while (Elenco.MoveNext())
                    {
                        string sFile = (string)Elenco.Current;
                        // Keeps only the file name of each path. Example: folder "C:\pp" and file
                        // "C:\pp\a.pp" give "a.pp".
                        lbListaFiles.Items.Add(Path.GetFileName(sFile));
                    }
                }
            }
        }
        private void cbPath_TextChanged(object sender, EventArgs e)
        {            
            CaricaFileNellaListBox();            
        }

        private void cbFiltroNome_TextChanged(object sender, EventArgs e)
        {
            CaricaFileNellaListBox();            
        }

        private void cbPath_SelectedValueChanged(object sender, EventArgs e)
        {
            // Copying the item into Text raises TextChanged, which relists that folder.
            cbPath.Text = cbPath.Items[cbPath.SelectedIndex].ToString();
        }

        private void btns_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            // Buttons start at image 0 of the three images. A press shows image 1 and MouseUp
            // restores 0, so the two handlers must stay paired.
            btn.ImageIndex += 1;
        }

        private void btns_MouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.ImageIndex -= 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Releases the container that owns IlTastiStretti before the base form's cleanup.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
