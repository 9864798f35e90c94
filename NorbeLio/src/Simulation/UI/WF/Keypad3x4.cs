/*
 * A WinForms 3x4 keypad control whose twelve buttons all raise one KeyClick event, each click
 * carrying a Keys value and a character. InitializeComponent wires each button's Click to a
 * private handler, which builds KeypadClickEventArgs and passes it to OnKeyClick. OnKeyClick
 * fetches the subscribed delegates from the component's Events list. FunctionalKeys switches the
 * bottom-left and bottom-right buttons between two modes: its setter rewrites their labels, and
 * their click handlers read the same field, so each label matches the key it reports. The setter
 * writes to the buttons, so InitializeComponent must have created them before it runs.
 */
namespace NorbeLio.Simulation.UI.WF
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    public partial class Keypad3x4
    {
        /// <summary>
        /// Holds StarAndSharp (0) until the FunctionalKeys setter changes it, and that setter is
        /// the only writer shown. Both functional click handlers read it on every click.
        /// </summary>
        private KeypadFunctionalKeys _FunctionalKeys;
        /// <summary>
        /// One static key for all instances; each keypad keeps its own handlers in its Events list.
        /// </summary>
        private static readonly object _KeyClickEventKey = new object();

        /// <summary>
        /// Subscribing the same handler twice makes it run twice per click, and each removal takes
        /// away one copy.
        /// </summary>
        public event KeypadClickEventHandler KeyClick
        {
            add
            {
                Events.AddHandler(_KeyClickEventKey, value);
            }
            remove
            {
                Events.RemoveHandler(_KeyClickEventKey, value);
            }
        }

        /// <summary>
        /// StarAndSharp is 0, so a new keypad starts in that mode, matching the designer's "*" and
        /// "#" texts and the DefaultValue.
        /// </summary>
        public enum KeypadFunctionalKeys
        {
            StarAndSharp = 0,
            ShiftAndEnter = 1
        }

        /// <summary>
        /// Because of this attribute, the designer writes no code for the property while it holds
        /// StarAndSharp.
        /// </summary>
        [DefaultValue(typeof(KeypadFunctionalKeys), "StarAndSharp")]
        public KeypadFunctionalKeys FunctionalKeys
        {
            get
            {
                return _FunctionalKeys;
            }
            set
            {
                // Setting the current mode is a no-op, so the button texts are never rewritten for
                // it.
                if (value == _FunctionalKeys)
                    return;

                // For example, going from StarAndSharp to ShiftAndEnter relabels the buttons
                // "Shift" and "Enter", and going back restores "*" and "#".
                switch (value)
                {
                    case KeypadFunctionalKeys.StarAndSharp:
                        LeftFunctionalButton.Text = "*";
                        RightFunctionalButton.Text = "#";
                        break;

                    case KeypadFunctionalKeys.ShiftAndEnter:
                        LeftFunctionalButton.Text = "Shift";
                        RightFunctionalButton.Text = "Enter";
                        break;

                    default:
                        // An undefined enum value throws before the field changes, so the mode and
                        // the button texts stay consistent.
                        throw new ArgumentOutOfRangeException();
                }

                // Stored only after both texts are set, so an exception above leaves the previous
                // mode in place.
                _FunctionalKeys = value;
            }
        }

        /// <summary>
        /// Handlers run one after another in the order they subscribed, on the thread that raised
        /// the click. An exception in one handler skips the rest and leaves the button's Click
        /// handler.
        /// </summary>
        protected void OnKeyClick(KeypadClickEventArgs e)
        {
            // Looked up on each raise; it is null when nobody subscribed, and then the click is
            // dropped.
            var handler = (KeypadClickEventHandler)Events[_KeyClickEventKey];

            if (handler != null)
                handler(this, e);
        }

        private void _Button0_Click(object sender, EventArgs e)
        {
            // Digits report numeric-keypad key codes, not the top-row digit keys.
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad0, '0'));
        }

        /// <summary>
        /// Like every digit handler, this one reports Keys.NumPadN paired with the character 'N'
        /// for its digit N.
        /// </summary>
        private void _Button1_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad1, '1'));
        }

        private void _Button2_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad2, '2'));
        }

        private void _Button3_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad3, '3'));
        }

        private void _Button4_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad4, '4'));
        }

        private void _Button5_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad5, '5'));
        }

        private void _Button6_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad6, '6'));
        }

        private void _Button7_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad7, '7'));
        }

        private void _Button8_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad8, '8'));
        }

        private void _Button9_Click(object sender, EventArgs e)
        {
            OnKeyClick(new KeypadClickEventArgs(Keys.NumPad9, '9'));
        }

        /// <summary>
        /// In StarAndSharp mode this button reports Keys.Multiply with '*', and in ShiftAndEnter
        /// mode it reports Keys.ShiftKey.
        /// </summary>
        private void _LeftFunctionalButton_Click(object sender, EventArgs e)
        {
            // The mode is read at click time, so changing FunctionalKeys changes what this button
            // reports straight away.
            switch (_FunctionalKeys)
            {
                case KeypadFunctionalKeys.StarAndSharp:
                    OnKeyClick(new KeypadClickEventArgs(Keys.Multiply, '*'));
                    break;

                case KeypadFunctionalKeys.ShiftAndEnter:
                    // Shift reports 'S' as its character.
                    OnKeyClick(new KeypadClickEventArgs(Keys.ShiftKey, 'S'));
                    break;

                default:
                    // Reached only if the field holds an undefined value, which the setter never
                    // stores.
                    throw new InvalidOperationException();
            }
        }

        private void _RightFunctionalButton_Click(object sender, EventArgs e)
        {
            switch (_FunctionalKeys)
            {
                case KeypadFunctionalKeys.StarAndSharp:
                    // The '#' character is paired with Keys.Oemtilde here, not with a
                    // numeric-keypad code.
                    OnKeyClick(new KeypadClickEventArgs(Keys.Oemtilde, '#'));
                    break;
                
                case KeypadFunctionalKeys.ShiftAndEnter:
                    // Enter reports 'E' as its character.
                    OnKeyClick(new KeypadClickEventArgs(Keys.Return, 'E'));
                    break;

                default:
                    // The setter throws on undefined values before storing them, so this branch
                    // needs the field to have been written some other way.
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// The components container is released only on an explicit Dispose, not from a finalizer.
        /// base.Dispose then disposes the control together with its child buttons and the table.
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
            this.Button7 = new System.Windows.Forms.Button();
            this.Button8 = new System.Windows.Forms.Button();
            this.Button9 = new System.Windows.Forms.Button();
            this.Button4 = new System.Windows.Forms.Button();
            this.Button5 = new System.Windows.Forms.Button();
            this.Button6 = new System.Windows.Forms.Button();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.LeftFunctionalButton = new System.Windows.Forms.Button();
            this.Button0 = new System.Windows.Forms.Button();
            this.RightFunctionalButton = new System.Windows.Forms.Button();
            this.ButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button7
            // 
            this.Button7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button7.ForeColor = System.Drawing.Color.Blue;
            this.Button7.Location = new System.Drawing.Point(3, 3);
            this.Button7.Name = "Button7";
            this.Button7.Size = new System.Drawing.Size(31, 32);
            this.Button7.TabIndex = 0;
            this.Button7.Text = "7";
            this.Button7.UseVisualStyleBackColor = true;
            this.Button7.Click += new System.EventHandler(this._Button7_Click);
            // 
            // Button8
            // 
            this.Button8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button8.ForeColor = System.Drawing.Color.Blue;
            this.Button8.Location = new System.Drawing.Point(40, 3);
            this.Button8.Name = "Button8";
            this.Button8.Size = new System.Drawing.Size(32, 32);
            this.Button8.TabIndex = 1;
            this.Button8.Text = "8";
            this.Button8.UseVisualStyleBackColor = true;
            this.Button8.Click += new System.EventHandler(this._Button8_Click);
            // 
            // Button9
            // 
            this.Button9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button9.ForeColor = System.Drawing.Color.Blue;
            this.Button9.Location = new System.Drawing.Point(78, 3);
            this.Button9.Name = "Button9";
            this.Button9.Size = new System.Drawing.Size(33, 32);
            this.Button9.TabIndex = 2;
            this.Button9.Text = "9";
            this.Button9.UseVisualStyleBackColor = true;
            this.Button9.Click += new System.EventHandler(this._Button9_Click);
            // 
            // Button4
            // 
            this.Button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button4.ForeColor = System.Drawing.Color.Blue;
            this.Button4.Location = new System.Drawing.Point(3, 41);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(31, 32);
            this.Button4.TabIndex = 3;
            this.Button4.Text = "4";
            this.Button4.UseVisualStyleBackColor = true;
            this.Button4.Click += new System.EventHandler(this._Button4_Click);
            // 
            // Button5
            // 
            this.Button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button5.ForeColor = System.Drawing.Color.Blue;
            this.Button5.Location = new System.Drawing.Point(40, 41);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(32, 32);
            this.Button5.TabIndex = 4;
            this.Button5.Text = "5";
            this.Button5.UseVisualStyleBackColor = true;
            this.Button5.Click += new System.EventHandler(this._Button5_Click);
            // 
            // Button6
            // 
            this.Button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button6.ForeColor = System.Drawing.Color.Blue;
            this.Button6.Location = new System.Drawing.Point(78, 41);
            this.Button6.Name = "Button6";
            this.Button6.Size = new System.Drawing.Size(33, 32);
            this.Button6.TabIndex = 5;
            this.Button6.Text = "6";
            this.Button6.UseVisualStyleBackColor = true;
            this.Button6.Click += new System.EventHandler(this._Button6_Click);
            // 
            // Button1
            // 
            this.Button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button1.ForeColor = System.Drawing.Color.Blue;
            this.Button1.Location = new System.Drawing.Point(3, 79);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(31, 32);
            this.Button1.TabIndex = 6;
            this.Button1.Text = "1";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this._Button1_Click);
            // 
            // Button2
            // 
            this.Button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button2.ForeColor = System.Drawing.Color.Blue;
            this.Button2.Location = new System.Drawing.Point(40, 79);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(32, 32);
            this.Button2.TabIndex = 7;
            this.Button2.Text = "2";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new System.EventHandler(this._Button2_Click);
            // 
            // Button3
            // 
            this.Button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button3.ForeColor = System.Drawing.Color.Blue;
            this.Button3.Location = new System.Drawing.Point(78, 79);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(33, 32);
            this.Button3.TabIndex = 8;
            this.Button3.Text = "3";
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Click += new System.EventHandler(this._Button3_Click);
            // 
            // LeftFunctionalButton
            // 
            this.LeftFunctionalButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftFunctionalButton.ForeColor = System.Drawing.Color.Red;
            this.LeftFunctionalButton.Location = new System.Drawing.Point(3, 117);
            this.LeftFunctionalButton.Name = "LeftFunctionalButton";
            this.LeftFunctionalButton.Size = new System.Drawing.Size(31, 34);
            this.LeftFunctionalButton.TabIndex = 9;
            this.LeftFunctionalButton.Text = "*";
            this.LeftFunctionalButton.UseVisualStyleBackColor = true;
            this.LeftFunctionalButton.Click += new System.EventHandler(this._LeftFunctionalButton_Click);
            // 
            // Button0
            // 
            this.Button0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Button0.ForeColor = System.Drawing.Color.Blue;
            this.Button0.Location = new System.Drawing.Point(40, 117);
            this.Button0.Name = "Button0";
            this.Button0.Size = new System.Drawing.Size(32, 34);
            this.Button0.TabIndex = 10;
            this.Button0.Text = "0";
            this.Button0.UseVisualStyleBackColor = true;
            this.Button0.Click += new System.EventHandler(this._Button0_Click);
            // 
            // RightFunctionalButton
            // 
            this.RightFunctionalButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightFunctionalButton.ForeColor = System.Drawing.Color.Red;
            this.RightFunctionalButton.Location = new System.Drawing.Point(78, 117);
            this.RightFunctionalButton.Name = "RightFunctionalButton";
            this.RightFunctionalButton.Size = new System.Drawing.Size(33, 34);
            this.RightFunctionalButton.TabIndex = 11;
            this.RightFunctionalButton.Text = "#";
            this.RightFunctionalButton.UseVisualStyleBackColor = true;
            this.RightFunctionalButton.Click += new System.EventHandler(this._RightFunctionalButton_Click);
            // 
            // ButtonTableLayoutPanel
            // 
            this.ButtonTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonTableLayoutPanel.ColumnCount = 3;
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.ButtonTableLayoutPanel.Controls.Add(this.Button7, 0, 0);
            this.ButtonTableLayoutPanel.Controls.Add(this.RightFunctionalButton, 2, 3);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button8, 1, 0);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button0, 1, 3);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button9, 2, 0);
            this.ButtonTableLayoutPanel.Controls.Add(this.LeftFunctionalButton, 0, 3);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button4, 0, 1);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button3, 2, 2);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button5, 1, 1);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button2, 1, 2);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button6, 2, 1);
            this.ButtonTableLayoutPanel.Controls.Add(this.Button1, 0, 2);
            this.ButtonTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.ButtonTableLayoutPanel.Name = "ButtonTableLayoutPanel";
            this.ButtonTableLayoutPanel.RowCount = 4;
            this.ButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ButtonTableLayoutPanel.Size = new System.Drawing.Size(114, 154);
            this.ButtonTableLayoutPanel.TabIndex = 12;
            // 
            // KEYPAD CONTROL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonTableLayoutPanel);
            this.Name = "Keypad3x4Control";
            this.Size = new System.Drawing.Size(120, 160);
            this.ButtonTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Protected, so derived keypads can restyle or rearrange the buttons.
        /// </summary>
        protected Button Button7;
        protected Button Button8;
        protected Button Button9;
        protected Button Button4;
        protected Button Button5;
        protected Button Button6;
        protected Button Button1;
        protected Button Button2;
        protected Button Button3;
        /// <summary>
        /// The FunctionalKeys setter owns the Text of this button and RightFunctionalButton.
        /// Setting their text anywhere else would let a label disagree with the key its click
        /// reports.
        /// </summary>
        protected Button LeftFunctionalButton;
        protected Button Button0;
        protected Button RightFunctionalButton;
        /// <summary>
        /// The table holds three equal-percentage columns and four 25% rows and is anchored on all
        /// four sides, so the buttons stretch evenly as the control is resized.
        /// </summary>
        protected TableLayoutPanel ButtonTableLayoutPanel;
    }
}
