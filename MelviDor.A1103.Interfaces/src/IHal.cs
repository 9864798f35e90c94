namespace MelviDor.A1103.Interfaces
{
    /// <summary>
    /// Abstracts the hardware behind one interface: sends single bytes over a USART, reads four ADC
    /// channels, switches channels and reports the element count.
    /// </summary>
    public interface IHal
    {
        void UsartSendByte(byte b);

        short AdcChannel1 { get; }
        short AdcChannel2 { get; }
        short AdcChannel3 { get; }
        short AdcChannel4 { get; }

        /// <summary>
        /// These are set-only, so a channel's state can't be read back here.
        /// </summary>
        bool EnableChannel1 { set; }
        bool EnableChannel2 { set; }
        bool EnableChannel3 { set; }
        bool EnableChannel4 { set; }

        void EnableChannel(byte chNo, bool value);

        byte ElementCount { get; }

    }
}
