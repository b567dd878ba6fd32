/*
 * A black user control showing two auto-sized labels side by side in a one-row table: label1
 * right-aligned in orange, label2 left-aligned in white smoke. Clicks and double-clicks on either
 * label, the table or the control itself are relayed to ECS900Click and ECS900DoubleClick. Mouse
 * up and down are relayed only from the two labels. Each relay passes the control actually hit as
 * sender. On Load and on every Resize both labels get an OCRATTRegular font sized from the
 * control's height, then the control takes the table's width, so it grows or shrinks with its
 * text.
 */
#pragma warning disable 1591

namespace QuabeLix {
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

#endregion

public class ECS900DoppiaLabel : UserControl {

#region Class Member Declarations
/// <summary>
/// Public and static, so a change affects every instance at its next Load or Resize.
/// </summary>
public static double def_font_factor = 0.80;
public TableLayoutPanel tableLayoutPanel1;
    public Label label1;
    public Label label2;
    /// <summary>
    /// Disposed by DisposeManaged only when it is non-null.
    /// </summary>
    public IContainer components;
    #endregion

    #region Constructors and Destructors
public ECS900DoppiaLabel() : base() {
        // The InitializeComponent() call is required for Windows Forms designer support.
        bool initialized = false;
        try
        {
            InitializeComponent();
            initialized = true;
        }
        finally
        {
            if (!initialized)
            {
                base.Dispose(true);
            }
        }
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                DisposeManaged();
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

    private void DisposeManaged()
    {
            if(!(components == null))
            {
                components.Dispose();
            }
        }
        #endregion

    #region Class Events
[Category("CALMERIO")]
    public event EventHandler ECS900Click
    {
        // Synchronized locks on the instance so concurrent add and remove on these events do not
        // lose handlers.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            ECS900ClickEvent = (EventHandler)Delegate.Combine(ECS900ClickEvent, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            ECS900ClickEvent = (EventHandler)Delegate.Remove(ECS900ClickEvent, value);
        }
    }
    [Category("CALMERIO")]
    public event EventHandler ECS900DoubleClick
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            ECS900DoubleClickEvent = (EventHandler)Delegate.Combine(ECS900DoubleClickEvent, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            ECS900DoubleClickEvent = (EventHandler)Delegate.Remove(ECS900DoubleClickEvent, value);
        }
    }
    [Category("CALMERIO")]
    public event MouseEventHandler ECS900MouseUp
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            ECS900MouseUpEvent = (MouseEventHandler)Delegate.Combine(ECS900MouseUpEvent, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            ECS900MouseUpEvent = (MouseEventHandler)Delegate.Remove(ECS900MouseUpEvent, value);
        }
    }
    [Category("CALMERIO")]
    public event MouseEventHandler ECS900MouseDown
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            ECS900MouseDownEvent = (MouseEventHandler)Delegate.Combine(ECS900MouseDownEvent, value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            ECS900MouseDownEvent = (MouseEventHandler)Delegate.Remove(ECS900MouseDownEvent, value);
        }
    }
    [SpecialName]
    protected void raise_ECS900Click(object sender, EventArgs e)
    {
        // Read once into a local so the delegate cannot become null between the check and the
        // call.
        EventHandler eventHandler = ECS900ClickEvent;
        if(!(eventHandler == null))
        {
            eventHandler.Invoke(sender, e);
        }
    }
    [SpecialName]
    protected void raise_ECS900DoubleClick(object sender, EventArgs e)
    {
        EventHandler eventHandler = ECS900DoubleClickEvent;
        if(!(eventHandler == null))
        {
            eventHandler.Invoke(sender, e);
        }
    }
    [SpecialName]
    protected void raise_ECS900MouseUp(object sender, MouseEventArgs e)
    {
        MouseEventHandler mouseEventHandler = ECS900MouseUpEvent;
        if(!(mouseEventHandler == null))
        {
            mouseEventHandler.Invoke(sender, e);
        }
    }
    [SpecialName]
    protected void raise_ECS900MouseDown(object sender, MouseEventArgs e)
    {
        MouseEventHandler mouseEventHandler = ECS900MouseDownEvent;
        if(!(mouseEventHandler == null))
        {
            mouseEventHandler.Invoke(sender, e);
        }
    }

    /// <summary>
    /// The sender passed on is the inner label, table or control that was clicked, not necessarily
    /// this control.
    /// </summary>
    public void label1_Click(object sender, EventArgs e)
    {
        raise_ECS900Click(sender, e);
    }
    public void label1_DoubleClick(object sender, EventArgs e)
    {
        raise_ECS900DoubleClick(sender, e);
    }
    public void label2_Click(object sender, EventArgs e)
    {
        raise_ECS900Click(sender, e);
    }
    public void label2_DoubleClick(object sender, EventArgs e)
    {
        raise_ECS900DoubleClick(sender, e);
    }
    public void tableLayoutPanel1_Click(object sender, EventArgs e)
    {
        raise_ECS900Click(sender, e);
    }
    public void tableLayoutPanel1_DoubleClick(object sender, EventArgs e)
    {
        raise_ECS900DoubleClick(sender, e);
    }
    public void ECS900DoppiaLabel_DoubleClick(object sender, EventArgs e)
    {
        raise_ECS900DoubleClick(sender, e);
    }
    public void ECS900DoppiaLabel_Click(object sender, EventArgs e)
    {
        raise_ECS900Click(sender, e);
    }
    /// <summary>
    /// Shared by both labels; the table and the control itself have no mouse up or down wiring.
    /// </summary>
    public void lbl_MouseDown(object sender, MouseEventArgs e)
    {
        raise_ECS900MouseDown(sender, e);
    }
    public void lbl_MouseUp(object sender, MouseEventArgs e)
    {
        raise_ECS900MouseUp(sender, e);
    }

    #endregion

    #region Instance Member Declarations
    /// <summary>
    /// Backing delegates for the four custom events; protected, so derived classes can reach them
    /// directly.
    /// </summary>
    protected EventHandler ECS900ClickEvent;
    protected EventHandler ECS900DoubleClickEvent;
    protected MouseEventHandler ECS900MouseUpEvent;
    protected MouseEventHandler ECS900MouseDownEvent;
        #endregion
/// <summary>
/// Returns the pixel height times factor as a point size, never below 6: a height of 50 with 0.80
/// gives 40, and a height of 5 gives 4, which is raised to 6.
/// </summary>
public static float get_font_size(UserControl dlabel, double factor) {
            float sz;
            sz = (float)(dlabel.Height*factor);
            if ((sz < 6)) {
                sz = 6;
            }

            return sz;
        }

#region CMethods
/// <summary>
/// Public and non-virtual, so a derived class that declares its own InitializeComponent hides this
/// one, and the base constructor still calls this one.
/// </summary>
public void InitializeComponent() {
            SuspendLayout();
            
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            
            label1 = new Label();
            label2 = new Label();
            
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(143, 50);
            tableLayoutPanel1.TabIndex = 0;
            tableLayoutPanel1.DoubleClick += tableLayoutPanel1_DoubleClick;
            tableLayoutPanel1.Click += tableLayoutPanel1_Click;
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.ForeColor = Color.FromArgb(255,128,0);
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(35, 50);
            label1.TabIndex = 0;
            label1.Text = @"label1";
            label1.TextAlign = ContentAlignment.MiddleRight;
            label1.DoubleClick += label1_DoubleClick;
            label1.Click += label1_Click;
            label1.MouseDown += lbl_MouseDown;
            label1.MouseUp += lbl_MouseUp;
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Font = new Font("OCRATTRegular",8.249999f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.WhiteSmoke;
            label2.Location = new Point(44, 0);
            label2.Name = "label2";
            label2.Size = new Size(96, 50);
            label2.TabIndex = 1;
            label2.Text = "label2";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            label2.DoubleClick += label2_DoubleClick;
            label2.Click += label2_Click;
            label2.MouseDown += lbl_MouseDown;
            label2.MouseUp += lbl_MouseUp;
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            Name = "ECS900DoppiaLabel";
            Size = new Size(143, 50);
            Load += ECS900DoppiaLabel_Load;
            DoubleClick += ECS900DoppiaLabel_DoubleClick;
            Click += ECS900DoppiaLabel_Click;
            Resize += ECS900DoppiaLabel_Resize;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
#endregion

        private void ECS900DoppiaLabel_Load(object sender, EventArgs e)
        {
            float fsz;

            fsz = get_font_size(this, def_font_factor);
            CUtility.ECS900ImpostaFont(label1, new Font("OCRATTRegular", fsz, FontStyle.Regular, GraphicsUnit.Point, 0));
            CUtility.ECS900ImpostaFont(label2, new Font("OCRATTRegular", fsz, FontStyle.Regular, GraphicsUnit.Point, 0));
            // Width follows the auto-sized table after the font change, so the control fits the
            // two texts.
            Width = tableLayoutPanel1.Width;
        }

        /// <summary>
        /// Same sizing as Load, repeated so the font tracks every height change; setting Width here
        /// can raise Resize again.
        /// </summary>
        private void ECS900DoppiaLabel_Resize(object sender, EventArgs e)
        {
            float fsz;

            fsz = get_font_size(this, def_font_factor);
            CUtility.ECS900ImpostaFont(label1, new Font("OCRATTRegular", fsz, FontStyle.Regular, GraphicsUnit.Point, 0));
            CUtility.ECS900ImpostaFont(label2, new Font("OCRATTRegular", fsz, FontStyle.Regular, GraphicsUnit.Point, 0));
            Width = tableLayoutPanel1.Width;
        }
    }
#pragma warning restore 1591
}
