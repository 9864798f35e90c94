/*
 * Shows a tank filled from the bottom with a solid colour up to a percentage of its height.
 * FillPercentage sets the water surface, which WaterYLocationF computes in client coordinates and
 * the other two properties turn into an integer or into parent coordinates. Setting the percentage
 * or the colour to a new value repaints the control.
 */
namespace NorbeLio.Simulation.UI.WF
{
    using System.ComponentModel;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(Water))]
    [ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Require)]
    public partial class Water : UserControl
    {
        public Water()
        {
            InitializeComponent();
        }

        private Color _WaterColor = Color.Aqua;

        private double _FillPercentage;

        [DefaultValue(0d)]
        public double FillPercentage
        {
            get
            {
                return _FillPercentage;
            }
            set
            {
                if (value == _FillPercentage)
                    return;

                // Values above 100 or below 0 throw instead of being clamped, leaving the stored
                // percentage and the drawing unchanged.
                if (value > 100)
                    throw new Exception("Water overflow.");

                if (value < 0)
                    throw new Exception("Water fill percentage value cannot be negative.");

                _FillPercentage = value;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float WaterYLocationF
        {
            get
            {
                // The surface sits FillPercentage of the height up from the bottom: with height
                // 150 and 40 percent, 150 - 60 gives y 90.
                return (float) (Height - Height * _FillPercentage / 100.0);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int WaterYLocation
        {
            get
            {
                // The cast truncates, so 90.6 becomes 90.
                return (int)WaterYLocationF;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int WaterYLocationInParentCoordinates
        {
            get
            {
                // Going through screen coordinates maps the surface into the parent's client
                // coordinates; Parent is used directly, so the control must be on a parent.
                var point = new Point(0, WaterYLocation);
                point = PointToScreen(point);
                return Parent.PointToClient(point).Y;
            }
        }

        [DefaultValue(typeof(Color), "Aqua")]
        public Color WaterColor
        {
            get
            {
                return _WaterColor;
            }
            set
            {
                if (value == _WaterColor)
                    return;

                _WaterColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The rectangle starts at the surface and is a full Height tall, so it runs past the
            // bottom; painting is clipped to the control, so only the part below the surface
            // shows.
            var r = new RectangleF(0, WaterYLocationF, Width, Height);

            using (Brush brush = new SolidBrush(_WaterColor))
            {
                e.Graphics.FillRectangle(brush, r);
            }
        }
    }
}
