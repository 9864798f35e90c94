/*
 * Draws a magenta ring while Value is true, or always in the designer, and repaints whenever Value
 * actually changes.
 */
namespace NorbeLio.Simulation.UI.WF
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(LedMarker))]
    [ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Require)]
    public partial class LedMarker
    {
        private bool _Value;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LED CONTROL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "LEDControl";
            this.Size = new System.Drawing.Size(23, 23);
            this.ResumeLayout(false);

        }

        #endregion

        [DefaultValue(false)]
        public bool Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // An unchanged value returns early to avoid a needless repaint; a real change
                // calls Invalidate so OnPaint redraws or clears the ring.
                if (value == _Value)
                    return;

                _Value = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // With Value false outside the designer nothing is drawn over the background; the
            // designer always shows the ring so the control stays visible there.
            if (Value || DesignMode)
            {
                var g = e.Graphics;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.CompositingQuality = CompositingQuality.HighQuality;

                int penWidth = 4;
                int halfPenWidth = penWidth/2;
                // The pen strokes centred on the rectangle edge, so offsetting by half the pen
                // width and shrinking by the full width keeps the stroke inside the control; at
                // the default 23x23 size this gives 2,2,18,18.
                var r = new Rectangle(halfPenWidth, halfPenWidth, Width - penWidth - 1, Height - penWidth - 1);

                using (var pen = new Pen(Color.Magenta, penWidth))
                {
                    g.DrawEllipse(pen, r);
                }
            }
        }
    }
}
