namespace MelviDor.A11013.ControllerConfigurator
{
    partial class MainContactorSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStartPwm = new System.Windows.Forms.Label();
            this.numericUpDownStartPwm = new System.Windows.Forms.NumericUpDown();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.numericUpDownStartTime = new System.Windows.Forms.NumericUpDown();
            this.labelHoldPwm = new System.Windows.Forms.Label();
            this.numericUpDownHoldPwm = new System.Windows.Forms.NumericUpDown();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPwm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldPwm)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStartPwm
            // 
            this.labelStartPwm.AutoSize = true;
            this.labelStartPwm.Location = new System.Drawing.Point(12, 14);
            this.labelStartPwm.Name = "labelStartPwm";
            this.labelStartPwm.Size = new System.Drawing.Size(80, 13);
            this.labelStartPwm.TabIndex = 0;
            this.labelStartPwm.Text = "Start PWM";
            // 
            // numericUpDownStartPwm
            // 
            this.numericUpDownStartPwm.Location = new System.Drawing.Point(120, 12);
            this.numericUpDownStartPwm.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownStartPwm.Name = "numericUpDownStartPwm";
            this.numericUpDownStartPwm.Size = new System.Drawing.Size(127, 20);
            this.numericUpDownStartPwm.TabIndex = 1;
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Location = new System.Drawing.Point(12, 42);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(80, 13);
            this.labelStartTime.TabIndex = 2;
            this.labelStartTime.Text = "Start time (ms)";
            // 
            // numericUpDownStartTime
            // 
            this.numericUpDownStartTime.Location = new System.Drawing.Point(120, 40);
            this.numericUpDownStartTime.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDownStartTime.Name = "numericUpDownStartTime";
            this.numericUpDownStartTime.Size = new System.Drawing.Size(127, 20);
            this.numericUpDownStartTime.TabIndex = 3;
            // 
            // labelHoldPwm
            // 
            this.labelHoldPwm.AutoSize = true;
            this.labelHoldPwm.Location = new System.Drawing.Point(12, 70);
            this.labelHoldPwm.Name = "labelHoldPwm";
            this.labelHoldPwm.Size = new System.Drawing.Size(80, 13);
            this.labelHoldPwm.TabIndex = 4;
            this.labelHoldPwm.Text = "Hold PWM";
            // 
            // numericUpDownHoldPwm
            // 
            this.numericUpDownHoldPwm.Location = new System.Drawing.Point(120, 68);
            this.numericUpDownHoldPwm.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownHoldPwm.Name = "numericUpDownHoldPwm";
            this.numericUpDownHoldPwm.Size = new System.Drawing.Size(127, 20);
            this.numericUpDownHoldPwm.TabIndex = 5;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(91, 100);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(172, 100);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // MainContactorSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(259, 135);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.numericUpDownStartPwm);
            this.Controls.Add(this.labelStartPwm);
            this.Controls.Add(this.numericUpDownStartTime);
            this.Controls.Add(this.labelStartTime);
            this.Controls.Add(this.numericUpDownHoldPwm);
            this.Controls.Add(this.labelHoldPwm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainContactorSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Main contactor";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartPwm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoldPwm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStartPwm;
        public System.Windows.Forms.NumericUpDown numericUpDownStartPwm;
        private System.Windows.Forms.Label labelStartTime;
        public System.Windows.Forms.NumericUpDown numericUpDownStartTime;
        private System.Windows.Forms.Label labelHoldPwm;
        public System.Windows.Forms.NumericUpDown numericUpDownHoldPwm;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
