namespace NorbeLio.Simulation.UI.WF
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Water
    {
        /// <summary>
        /// Designer components are released only on an explicit Dispose; the finalizer path goes
        /// straight to the base class.
        /// </summary>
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
            // WATER CONTROL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "WaterControl";
            this.Size = new System.Drawing.Size(86, 150);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
