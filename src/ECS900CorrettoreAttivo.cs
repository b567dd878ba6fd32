/*
 * A two-label display derived from ECS900DoppiaLabel that shows the letter D beside a number read
 * from Module1.CorrettoreAttivo. Its own InitializeComponent hides the base one and resizes the
 * control to 209 by 30 after the base constructor has built the labels. Load sets the texts and
 * the number format, and Aggiorna refreshes the number.
 */
#pragma warning disable 1591

namespace QuabeLix {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    #region ECS900CorrettoreAttivo
    public class ECS900CorrettoreAttivo : ECS900DoppiaLabel {
        /// <summary>
        /// Last value written to label2; 0 until Aggiorna runs.
        /// </summary>
        protected int mem_vis_t;

        #region Class Member Declarations
        private IContainer components;
        #endregion

        #region Instance Member Declarations
        private System.Globalization.NumberFormatInfo nfi;
        #endregion

        #region Constructors and Destructors
        public ECS900CorrettoreAttivo() : base() {
            // The InitializeComponent() call is required for Windows Forms designer support.
            bool initialized = false;
            try
            {
                InitializeComponent();

                mem_vis_t = 0;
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
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if ((disposing)) {
                try {
                    DisposeManaged();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
        
        private void DisposeManaged() {
            if (((components != null))) {
                components.Dispose();
            }
        }
        #endregion

        #region CMethods
        private void InitializeComponent() {
            SuspendLayout();
            // ECS900CorrettoreAttivo
            AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ECS900CorrettoreAttivo";
            Size = new System.Drawing.Size(209, 30);
            Load += ECS900CorrettoreAttivo_Load;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// Runs after the base Load handler, which the base constructor subscribed first, so the
        /// fonts and width are set before these texts.
        /// </summary>
        private void ECS900CorrettoreAttivo_Load(object sender, EventArgs e)
        {
            // With useUserOverride false, the OS regional settings do not change the separators.
            nfi = new CultureInfo("en-US", false).NumberFormat;
            // With zero decimals the N format gives a whole number with en-US group separators,
            // e.g. 1234 shows as 1,234.
            nfi.NumberDecimalDigits = 0;
            label1.Text = "D";
            label2.Text = "1";
        }

        /// <summary>
        /// Legge dal CNC il correttore attivo e lo mostra; mem_vis_t tiene l'ultimo valore mostrato.
        /// </summary>
        public void Aggiorna()
        {
            mem_vis_t = Module1.CorrettoreAttivo;
            // If this is called before Load, nfi is still null and ToString formats with the
            // current culture instead.
            label2.Text = mem_vis_t.ToString("N", nfi);
        }
    }
    #endregion
}
