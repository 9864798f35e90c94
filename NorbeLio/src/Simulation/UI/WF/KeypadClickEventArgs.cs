/*
 * Carries a pressed keypad key, as both a Windows Forms Keys value and its character, to handlers
 * of the KeypadClickEventHandler delegate.
 */
namespace NorbeLio.Simulation.UI.WF
{
    using System;
    using System.Windows.Forms;

    public class KeypadClickEventArgs : EventArgs
    {
        public KeypadClickEventArgs(Keys key, char character)
        {
            Key = key;
            Character = character;
        }

        public Keys Key { get; private set; }
        public char Character { get; private set; }
    }

    public delegate void KeypadClickEventHandler(object sender, KeypadClickEventArgs e);
}
