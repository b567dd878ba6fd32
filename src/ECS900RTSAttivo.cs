/*
 * A small user control filled by one docked ECS900Label that shows "RTSON" once the control loads.
 */
namespace QuabeLix
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  
  public class ECS900RTSAttivo : UserControl
  {
    private ECS900Label label1;
    
    private Container components;
    
    public ECS900RTSAttivo()
    {
      InitializeComponent();
    }
    
    private void DisposeComponents()
    {
      if (components != null) {
        components.Dispose();
      }
    }
    
    private void InitializeComponent()
    {
      this.label1 = new ECS900Label();
      this.SuspendLayout();
      this.label1.BackColor = Color.Black;
      this.label1.Dock = DockStyle.Fill;
      this.label1.Location = new Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new Size(41, 17);
      this.label1.TabIndex = 0;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.label1);
      this.Name = "ECS900RTSAttivo";
      this.Size = new Size(41, 17);
      this.Load += new EventHandler(this.ECS900RTSAttivo_Load);
      this.ResumeLayout(false);
    }

    private void ECS900RTSAttivo_Load(object sender, EventArgs e)
    {
      // The text goes to the inner label1 member of ECS900Label, not to that control's own Text.
      this.label1.label1.Text = "RTSON";
    }
    
    protected override void Dispose(bool disposing)
    {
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
