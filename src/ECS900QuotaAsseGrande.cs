/*
 * A WinForms user control that shows one axis as a large readout: a table holding a name cell, a
 * value cell and a 2x3 grid of six status picture boxes. Aggiorna reads the name and value at
 * IndiceAsse from Module1 and writes them into the two labels. Load, the control's Resize,
 * label2's Resize and both labels' Paint handlers compute one font size from label2's current size
 * and give it to both labels, so the name matches the value. The Paint handlers skip that step
 * when label2 already has that size.
 */
namespace QuabeLix
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  
  public class ECS900QuotaAsseGrande : UserControl
  {
    private TableLayoutPanel tableLayoutPanel1;

    private TableLayoutPanel pnlStatiAsse;

    private PictureBox IconaStato3;

    private PictureBox IconaStato4;

    private PictureBox IconaStato5;

    private PictureBox IconaStato6;

    private PictureBox IconaStato1;

    private PictureBox IconaStato2;

    private Label label2;

    private Label label1;

    private Container components;

    /// <summary>
    /// Axis index used unchecked by Aggiorna, so it must be a valid index into both
    /// Module1.NomeAsse and Module1.QuotaAsse before Aggiorna is called.
    /// </summary>
    private int m_iIndiceAsse;
    
    public ECS900QuotaAsseGrande()
    {
      InitializeComponent();
    }

    [Category("ECS900")]
    public int IndiceAsse
    {
      get { return m_iIndiceAsse; }
      set { m_iIndiceAsse = value; }
    }

    /// <summary>
    /// Legge dal CNC nome e quota dell'asse IndiceAsse e li visualizza.
    /// </summary>
    [Category("ECS900")]
    public void Aggiorna()
    {
      this.label1.Text = Module1.NomeAsse[m_iIndiceAsse];
      // With DecimaliQuote 3 the format is "0.000", so -12345.6781 shows as -12345.678. Invariant
      // culture keeps the dot as the decimal separator on any machine culture.
      this.label2.Text = Module1.QuotaAsse[m_iIndiceAsse].ToString("0." + new string('0', Module1.DecimaliQuote), System.Globalization.CultureInfo.InvariantCulture);
    }
    
    private void DisposeComponents()
    {
      if (components != null) {
        components.Dispose();
      }
    }
    
    private void InitializeComponent()
    {
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.pnlStatiAsse = new TableLayoutPanel();
      this.IconaStato3 = new PictureBox();
      this.IconaStato4 = new PictureBox();
      this.IconaStato5 = new PictureBox();
      this.IconaStato6 = new PictureBox();
      this.IconaStato1 = new PictureBox();
      this.IconaStato2 = new PictureBox();
      this.label2 = new Label();
      this.label1 = new Label();
      this.tableLayoutPanel1.SuspendLayout();
      this.pnlStatiAsse.SuspendLayout();
      ((ISupportInitialize)(this.IconaStato3)).BeginInit();
      ((ISupportInitialize)(this.IconaStato4)).BeginInit();
      ((ISupportInitialize)(this.IconaStato5)).BeginInit();
      ((ISupportInitialize)(this.IconaStato6)).BeginInit();
      ((ISupportInitialize)(this.IconaStato1)).BeginInit();
      ((ISupportInitialize)(this.IconaStato2)).BeginInit();
      this.SuspendLayout();
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.62461F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 63.77999F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.59539F));
      this.tableLayoutPanel1.Controls.Add(this.pnlStatiAsse, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new Size(901, 374);
      this.tableLayoutPanel1.TabIndex = 0;
      this.pnlStatiAsse.AutoSize = true;
      this.pnlStatiAsse.BackColor = Color.Black;
      this.pnlStatiAsse.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
      this.pnlStatiAsse.ColumnCount = 4;
      this.pnlStatiAsse.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33332F));
      this.pnlStatiAsse.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
      this.pnlStatiAsse.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
      this.pnlStatiAsse.ColumnStyles.Add(new ColumnStyle());
      this.pnlStatiAsse.Controls.Add(this.IconaStato3, 2, 0);
      this.pnlStatiAsse.Controls.Add(this.IconaStato4, 0, 1);
      this.pnlStatiAsse.Controls.Add(this.IconaStato5, 1, 1);
      this.pnlStatiAsse.Controls.Add(this.IconaStato6, 2, 1);
      this.pnlStatiAsse.Controls.Add(this.IconaStato1, 0, 0);
      this.pnlStatiAsse.Controls.Add(this.IconaStato2, 1, 0);
      this.pnlStatiAsse.Dock = DockStyle.Fill;
      this.pnlStatiAsse.Location = new Point(751, 1);
      this.pnlStatiAsse.Margin = new Padding(0);
      this.pnlStatiAsse.Name = "pnlStatiAsse";
      this.pnlStatiAsse.RowCount = 2;
      this.pnlStatiAsse.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      this.pnlStatiAsse.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      this.pnlStatiAsse.Size = new Size(149, 372);
      this.pnlStatiAsse.TabIndex = 26;
      this.IconaStato3.BackColor = Color.Black;
      this.IconaStato3.Dock = DockStyle.Fill;
      this.IconaStato3.Location = new Point(101, 4);
      this.IconaStato3.Name = "IconaStato3";
      this.IconaStato3.Size = new Size(42, 178);
      this.IconaStato3.SizeMode = PictureBoxSizeMode.Zoom;
      this.IconaStato3.TabIndex = 4;
      this.IconaStato3.TabStop = false;
      this.IconaStato4.BackColor = Color.Black;
      this.IconaStato4.Dock = DockStyle.Fill;
      this.IconaStato4.Location = new Point(4, 189);
      this.IconaStato4.Name = "IconaStato4";
      this.IconaStato4.Size = new Size(41, 179);
      this.IconaStato4.SizeMode = PictureBoxSizeMode.Zoom;
      this.IconaStato4.TabIndex = 5;
      this.IconaStato4.TabStop = false;
      this.IconaStato5.BackColor = Color.Black;
      this.IconaStato5.Dock = DockStyle.Fill;
      this.IconaStato5.Location = new Point(52, 189);
      this.IconaStato5.Name = "IconaStato5";
      this.IconaStato5.Size = new Size(42, 179);
      this.IconaStato5.SizeMode = PictureBoxSizeMode.Zoom;
      this.IconaStato5.TabIndex = 6;
      this.IconaStato5.TabStop = false;
      this.IconaStato6.BackColor = Color.Black;
      this.IconaStato6.Dock = DockStyle.Fill;
      this.IconaStato6.Location = new Point(101, 189);
      this.IconaStato6.Name = "IconaStato6";
      this.IconaStato6.Size = new Size(42, 179);
      this.IconaStato6.SizeMode = PictureBoxSizeMode.Zoom;
      this.IconaStato6.TabIndex = 7;
      this.IconaStato6.TabStop = false;
      this.IconaStato1.BackColor = Color.Black;
      this.IconaStato1.Dock = DockStyle.Fill;
      this.IconaStato1.Location = new Point(4, 4);
      this.IconaStato1.Name = "IconaStato1";
      this.IconaStato1.Size = new Size(41, 178);
      this.IconaStato1.SizeMode = PictureBoxSizeMode.Zoom;
      this.IconaStato1.TabIndex = 2;
      this.IconaStato1.TabStop = false;
      this.IconaStato2.BackColor = Color.Black;
      this.IconaStato2.Dock = DockStyle.Fill;
      this.IconaStato2.Location = new Point(52, 4);
      this.IconaStato2.Name = "IconaStato2";
      this.IconaStato2.Size = new Size(42, 178);
      this.IconaStato2.SizeMode = PictureBoxSizeMode.Zoom;
      this.IconaStato2.TabIndex = 3;
      this.IconaStato2.TabStop = false;
      this.label2.AutoSize = true;
      this.label2.BackColor = Color.Black;
      this.label2.Dock = DockStyle.Fill;
      this.label2.Font = new Font("OCRATTRegular", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new Point(181, 1);
      this.label2.Name = "label2";
      this.label2.Size = new Size(566, 372);
      this.label2.TabIndex = 1;
      this.label2.Text = "-12345.678";
      this.label2.TextAlign = ContentAlignment.MiddleRight;
      this.label2.Paint += new PaintEventHandler(this.label2_Paint);
      this.label2.Resize += new EventHandler(this.label2_Resize);
      this.label1.AutoSize = true;
      this.label1.BackColor = Color.Black;
      this.label1.Dock = DockStyle.Fill;
      this.label1.Font = new Font("OCRATTRegular", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new Point(4, 1);
      this.label1.Name = "label1";
      this.label1.Size = new Size(170, 372);
      this.label1.TabIndex = 0;
      this.label1.Text = "XY";
      this.label1.TextAlign = ContentAlignment.MiddleLeft;
      this.label1.Paint += new PaintEventHandler(this.label1_Paint);
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Black;
      this.Controls.Add(this.tableLayoutPanel1);
      this.ForeColor = Color.White;
      this.Name = "ECS900QuotaAsseGrande";
      this.Size = new Size(901, 374);
      this.Load += new EventHandler(this.ECS900QuotaAsseGrande_Load);
      this.Resize += new EventHandler(this.ECS900QuotaAsseGrande_Resize);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.pnlStatiAsse.ResumeLayout(false);
      ((ISupportInitialize)(this.IconaStato3)).EndInit();
      ((ISupportInitialize)(this.IconaStato4)).EndInit();
      ((ISupportInitialize)(this.IconaStato5)).EndInit();
      ((ISupportInitialize)(this.IconaStato6)).EndInit();
      ((ISupportInitialize)(this.IconaStato1)).EndInit();
      ((ISupportInitialize)(this.IconaStato2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void label2_Resize(object sender, EventArgs e)
    {
      // The size is the smaller of 11% of label2's width and 80% of its height, floored at 6
      // points. For example 566x372 gives min(62.26, 297.6) = 62.26, while a label 40 pixels wide
      // gives 4.4, which is raised to 6.
      float widthSize = (float)(this.label2.Width * 0.11);
      float heightSize = (float)(this.label2.Height * 0.8);
      float fontSize;
      if (widthSize <= heightSize) {
        fontSize = widthSize;
      } else {
        fontSize = heightSize;
      }
      if (fontSize < 6F) {
        fontSize = 6F;
      }
      // label1 is sized from label2's dimensions, not its own, so both labels always receive the
      // same value.
      CUtility.ECS900ImpostaFont(this.label1, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
      CUtility.ECS900ImpostaFont(this.label2, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
    }
    
    private void label1_Paint(object sender, PaintEventArgs e)
    {
      // This uses the same rule as label2_Resize. The check below reads only label2's font, so
      // label1 is reset only when label2's size differs.
      float widthSize = (float)(this.label2.Width * 0.11);
      float heightSize = (float)(this.label2.Height * 0.8);
      float fontSize;
      if (widthSize <= heightSize) {
        fontSize = widthSize;
      } else {
        fontSize = heightSize;
      }
      if (fontSize < 6F) {
        fontSize = 6F;
      }
      // Solo se cambia: un nuovo Font ridisegna l'etichetta, e ridisegnare qui lo rifarebbe all'infinito
      if (this.label2.Font.Size != fontSize) {
        CUtility.ECS900ImpostaFont(this.label1, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
        CUtility.ECS900ImpostaFont(this.label2, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
      }
    }
    
    private void ECS900QuotaAsseGrande_Resize(object sender, EventArgs e)
    {
      // This handles the control's own Resize, using label2's size as it stands at that moment.
      float widthSize = (float)(this.label2.Width * 0.11);
      float heightSize = (float)(this.label2.Height * 0.8);
      float fontSize;
      if (widthSize <= heightSize) {
        fontSize = widthSize;
      } else {
        fontSize = heightSize;
      }
      if (fontSize < 6F) {
        fontSize = 6F;
      }
      CUtility.ECS900ImpostaFont(this.label1, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
      CUtility.ECS900ImpostaFont(this.label2, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
    }
    
    private void label2_Paint(object sender, PaintEventArgs e)
    {
      // This uses the same rule as label2_Resize, so a paint with label2 already at the computed
      // size changes nothing.
      float widthSize = (float)(this.label2.Width * 0.11);
      float heightSize = (float)(this.label2.Height * 0.8);
      float fontSize;
      if (widthSize <= heightSize) {
        fontSize = widthSize;
      } else {
        fontSize = heightSize;
      }
      if (fontSize < 6F) {
        fontSize = 6F;
      }
      // Solo se cambia: un nuovo Font ridisegna l'etichetta, e ridisegnare qui lo rifarebbe all'infinito
      if (this.label2.Font.Size != fontSize) {
        CUtility.ECS900ImpostaFont(this.label1, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
        CUtility.ECS900ImpostaFont(this.label2, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
      }
    }
    
    private void ECS900QuotaAsseGrande_Load(object sender, EventArgs e)
    {
      // On Load, the 9.75-point designer font of both labels is replaced by the size computed from
      // the laid-out label2.
      float widthSize = (float)(this.label2.Width * 0.11);
      float heightSize = (float)(this.label2.Height * 0.8);
      float fontSize;
      if (widthSize <= heightSize) {
        fontSize = widthSize;
      } else {
        fontSize = heightSize;
      }
      if (fontSize < 6F) {
        fontSize = 6F;
      }
      CUtility.ECS900ImpostaFont(this.label1, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
      CUtility.ECS900ImpostaFont(this.label2, new Font("OCRATTRegular", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))));
    }
    
    protected override void Dispose(bool disposing)
    {
      // The finally block makes base.Dispose run even if disposing components throws.
      try {
        if (disposing) {
          this.DisposeComponents();
        }
      } finally {
        base.Dispose(disposing);
      }
    }
  }
}
