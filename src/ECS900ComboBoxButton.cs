/*
 * Wraps one button-styled CheckBox that fills the control and shows its state by color: green when
 * checked, red when not. The color is set on Load, because CheckedChanged has not fired for the
 * initial state. It is set again on every CheckedChanged, which also relays the change to
 * ECS900CheckedChanged subscribers with the inner CheckBox as sender. Callers read and write the
 * state through ECS900RestituisceChecked and ECS900ImpostaChecked.
 */
#pragma warning disable 1591

namespace QuabeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class ECS900ComboBoxButton : UserControl
    {
        private CheckBox cBox;
        private IContainer components;
        private EventHandler ECS900CheckedChangedEvent;

        public ECS900ComboBoxButton()
        {
            // If InitializeComponent throws, this flag stays false and the finally disposes the
            // base, releasing any child control already created before the exception propagates.
            bool bInizializzato = false;
            try
            {
                InitializeComponent();
                bInizializzato = true;
            }
            finally
            {
                if (!bInizializzato)
                    base.Dispose(true);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Runs before base.Dispose(true), and the finally still disposes the base if
                    // releasing the container throws.
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        private void DisposeManaged()
        {
            if (components == null)
                return;
            components.Dispose();
        }

        private void InitializeComponent()
        {
            cBox = new CheckBox();
            SuspendLayout();
            cBox.Appearance = Appearance.Button;
            cBox.Dock = DockStyle.Fill;
            cBox.Location = new Point(0, 0);
            cBox.Name = "cBox";
            cBox.Size = new Size(37, 37);
            cBox.TabIndex = 0;
            cBox.TextAlign = ContentAlignment.MiddleCenter;
            cBox.UseVisualStyleBackColor = false;
            cBox.CheckedChanged += cBox_CheckedChanged;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cBox);
            Name = "ECS900ComboBoxButton";
            Size = new Size(37, 37);
            Load += ECS900ComboBoxButton_Load;
            ResumeLayout(false);
        }

        [Category("CALMERIO")]
        public event EventHandler ECS900CheckedChanged
        {
            // Synchronized locks on the instance, so concurrent subscribes and unsubscribes cannot
            // lose a delegate during the read-combine-write.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ECS900CheckedChangedEvent = (EventHandler) Delegate.Combine(ECS900CheckedChangedEvent,
                    value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ECS900CheckedChangedEvent = (EventHandler) Delegate.Remove(ECS900CheckedChangedEvent,
                    value);
            }
        }

        [SpecialName]
        protected void raise_ECS900CheckedChanged(object sender, EventArgs e)
        {
            // Copied to a local so that a removal on another thread between the null check and the
            // call cannot leave it null.
            var eventHandler = ECS900CheckedChangedEvent;
            if (eventHandler == null)
                return;
            eventHandler(sender, e);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ECS900RestituisceChecked()
        {
            return cBox.Checked;
        }

        public void ECS900ImpostaChecked([MarshalAs(UnmanagedType.U1)] bool Stato)
        {
            // CheckBox raises CheckedChanged only when the value actually changes, so setting the
            // current value neither recolors nor raises ECS900CheckedChanged.
            cBox.Checked = Stato;
        }

        private void cBox_CheckedChanged(object sender, EventArgs e)
        {
            if (cBox.Checked)
            {
                cBox.BackColor = Color.Green;
            }
            else
            {
                cBox.BackColor = Color.Red;
            }

            raise_ECS900CheckedChanged(sender, e);
        }

        private void ECS900ComboBoxButton_Load(object sender, EventArgs e)
        {
            if (cBox.Checked)
            {
                cBox.BackColor = Color.Green;
            }
            else
            {
                cBox.BackColor = Color.Red;
            }
        }
    }
}
