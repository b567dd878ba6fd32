// The visual check: the library's controls on one form, fed by the CNC stand-in (stubs/).
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeLix;

static class Program
{
    [STAThread]
    static void Main()
    {
        Form f = new Form { Text = "QuabeLix", ClientSize = new Size(1024, 768), BackColor = Color.LightGray };
        ECS900DoppiaLabel lbl = new ECS900DoppiaLabel { Location = new Point(10, 10), Size = new Size(160, 40) };
        lbl.label1.Text = "T";
        lbl.label2.Text = "12";
        f.Controls.Add(lbl);
        Application.Run(f);
    }
}
