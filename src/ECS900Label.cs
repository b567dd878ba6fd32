/*
 * A user control whose only child, label1, fills it and forwards its Click, MouseDown and MouseUp
 * as ECS900Click, ECS900MouseDown and ECS900MouseUp. InitializeComponent wires the label's events
 * to label1_Click, lbl_MouseDown and lbl_MouseUp. Each of these calls its raise_ method, which
 * invokes the delegate field built up by the custom add and remove accessors. Handlers receive
 * label1, not the ECS900Label, as sender. The missing-XML-doc warning 1591 is off for the whole
 * file.
 */
#pragma warning disable 1591

namespace QuabeLix {
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

#endregion

/// <summary>
/// Una label (label1) che riempie il controllo. Click, mouse down e mouse up sulla label sono
/// rilanciati come ECS900Click, ECS900MouseDown e ECS900MouseUp.
/// </summary>
public class ECS900Label : UserControl {

#region Class Member Declarations
    public Label label1;
    /// <summary>
    /// InitializeComponent leaves this null, so Dispose disposes it only if something else assigns
    /// it.
    /// </summary>
    public IContainer components;
    #endregion

    #region Constructors and Destructors
public ECS900Label() : base() {
        InitializeComponent();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
        #endregion

    #region Class Events
[Category("CALMERIO")]
    public event EventHandler ECS900Click
    {
        // Synchronized locks the instance while Combine rewrites the field, so two concurrent
        // subscriptions cannot overwrite each other; the remove accessor works the same way.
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
    protected void raise_ECS900Click(object sender, EventArgs e)
    {
        // The field is copied first, so a handler removed between the null check and Invoke cannot
        // cause a null reference; the other two raise methods do the same.
        EventHandler eventHandler = ECS900ClickEvent;
        if(!(eventHandler == null))
        {
            eventHandler.Invoke(sender, e);
        }
    }
    protected void raise_ECS900MouseUp(object sender, MouseEventArgs e)
    {
        MouseEventHandler mouseEventHandler = ECS900MouseUpEvent;
        if(!(mouseEventHandler == null))
        {
            mouseEventHandler.Invoke(sender, e);
        }
    }
    protected void raise_ECS900MouseDown(object sender, MouseEventArgs e)
    {
        MouseEventHandler mouseEventHandler = ECS900MouseDownEvent;
        if(!(mouseEventHandler == null))
        {
            mouseEventHandler.Invoke(sender, e);
        }
    }

    public void label1_Click(object sender, EventArgs e)
    {
        raise_ECS900Click(sender, e);
    }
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
    /// These are protected, so derived classes can read or invoke them without going through the
    /// locked accessors.
    /// </summary>
    protected EventHandler ECS900ClickEvent;
    protected MouseEventHandler ECS900MouseUpEvent;
    protected MouseEventHandler ECS900MouseDownEvent;
        #endregion

#region CMethods
/// <summary>
/// Label and control both start at 100 x 23, and Dock Fill keeps label1 matching any later size.
/// ResumeLayout(false) applies the batched changes without forcing an immediate layout pass.
/// </summary>
public void InitializeComponent() {
            SuspendLayout();
            
            label1 = new Label();
            
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(100, 23);
            label1.TabIndex = 0;
            label1.Text = "label1";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            label1.Click += label1_Click;
            label1.MouseDown += lbl_MouseDown;
            label1.MouseUp += lbl_MouseUp;
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            DoubleBuffered = true;
            Name = "ECS900Label";
            Size = new Size(100, 23);
            ResumeLayout(false);
        }
#endregion
    }
#pragma warning restore 1591
}
