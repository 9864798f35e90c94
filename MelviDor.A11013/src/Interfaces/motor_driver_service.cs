using System;

using MelviDor.ProtocolEngine;

namespace MelviDor.A11013.Interfaces
{
    /// <summary>
    /// Методы интерфейса (команд)
    /// </summary>
    public enum InterfaceMetods
    {
        /// <summary>Команда из цпу в драйвер для сброса контроллера драйвера</summary>
        Reset = 0,
        /// <summary>Команда из цпу в драйвер, для проверки соединения с драйвером</summary>
        Ping = 0x01,
        /// <summary>Запросить версию драйвера</summary>
        VersionGet = 0x02,

        /// <summary>Запрос тока (*10)</summary>
        CurrentGet = 0x03,
        /// <summary>Запрос тока возбуждения, только для двигателя постоянного тока (*10)</summary>
        CurrentFieldGet = 0x04,
        /// <summary>Значение напряжения (*10)</summary>
        VolatageGet = 0x05,
        /// <summary>Значения акселератора</summary>
        AcceleratorGet = 0x06,
        /// <summary>Минимальное значение акселератора</summary>
        AcceleratorMinGet = 0x07,
        /// <summary>Минимальное значение акселератора</summary>
        AcceleratorMinSet = 0x08,
        /// <summary>Максимальное значение акселератора</summary>
        AcceleratorMaxGet = 0x09,
        /// <summary>Максимальное значение акселератора</summary>
        AcceleratorMaxSet = 0x0A,
        /// <summary>Критическое значение акселератора</summary>
        AcceleratorOverGet = 0x0B,
        /// <summary>Критическое значение акселератора</summary>
        AcceleratorOverSet = 0x0C,

        /// <summary>Запросить текущий максимальный ток (*10)</summary>
        CurrentMaxGet = 0x0D,
        /// <summary>Установить текущий максимальный ток (*10)</summary>
        CurrentMaxSet = 0x0E,
        /// <summary>Запросить текущий максимальный ток возбуждения (*10)</summary>
        CurrentFieldMaxGet = 0x0F,
        /// <summary>Установить текущий максимальный ток возбуждения (*10)</summary>
        CurrentFieldMaxSet = 0x10,
        /// <summary>Нажатия педали тормоза</summary>
        BreakGet = 0x11,
        /// <summary>Запросить t драйвера, град.С (*10)</summary>
        TemperatureGet = 0x12,
        /// <summary>Запросить состояние драйвера</summary>
        StateGet = 0x13,
        /// <summary>Запросить текущее значение тайм штампа</summary>
        TimeStampGet = 0x16,
        /// <summary>Установить текущее значение тайм штампа</summary>
        TimeStampSet = 0x17,
        /// <summary>Запросить текущую частоту ШИМ</summary>
        DriveFrequencyGet = 0x18,
        /// <summary>Установить текущую частоту ШИМ</summary>
        DriveFrequencySet = 0x19,
        /// <summary>Запросить величину на кторую падает ток</summary>
        DecreaseTemperatureGet = 0x1A,
        /// <summary>установить величину на кторую падает ток</summary>
        DecreaseTemperatureSet = 0x1B,
        /// <summary>Запросить максимальную температуру - защита (*10)</summary>
        MaxTemperatureGet = 0x1C,
        /// <summary>Установить максимальную температуру - защита (*10)</summary>
        MaxTemperatureSet = 0x1D,

        /// <summary>Запросить максимальное напряжение отключения (*10)</summary>
        VoltageMaxCutoffGet = 0x1E,
        /// <summary>Установить максимальное напряжение отключения (*10)</summary>
        VoltageMaxCutoffSet = 0x1F,
        /// <summary>Запросить минимальное напряжение включения (*10)</summary>
        VoltageMinGet = 0x20,
        /// <summary>Установить минимальное напряжение включения (*10)</summary>
        VoltageMinSet = 0x21,
        /// <summary>Запросить минимальное напряжение отключения (*10)</summary>
        VoltageMinCutoffGet = 0x22,
        /// <summary>Установить минимальное напряжение отключения (*10)</summary>
        VoltageMinCutoffSet = 0x23,
        /// <summary>Запросить максимальное напряжение включения (*10)</summary>
        VoltageMaxGet = 0x24,
        /// <summary>Установить максимальное напряжение включения (*10)</summary>
        VoltageMaxSet = 0x25,
        /// <summary>Запросить на какую велечину сокращается мощность (*1)</summary>
        VoltageDecreaseGet = 0x26,
        /// <summary>Установить текущее на какую велечину сокращается мощность (*1)</summary>
        VoltageDecreaseSet = 0x27,
        /// <summary>Запросить настройки precharge</summary>
        PrechargeSettingsGet = 0x28,
        /// <summary>Установить настройки precharge</summary>
        PrechargeSettingsSet = 0x29,

        /// <summary>Установка значения акселератора</summary>
        AcceleratorSet = 0x2A,
        /// <summary>Флаг, от часовика или от аналогового входа</summary>
        AcceleratorModeSet = 0x2B,
        /// <summary>Флаг, от часовика или от аналогового входа</summary>
        AcceleratorModeGet = 0x2C,
        /// <summary>Запросить скорость вращения вала двигателя (об/мин)</summary>
        VelocityGet = 0x2D,
        /// <summary>Запросить минимальную скорость вращения вала двигателя (об/мин)</summary>
        VelocityMinGet = 0x2E,
        /// <summary>Установить минимальную скорость вращения вала двигателя (об/мин)</summary>
        VelocityMinSet = 0x2F,
        /// <summary>Запросить минимальную скорость вращения вала двигателя (об/мин)</summary>
        VelocityMaxGet = 0x30,
        /// <summary>Установить минимальную скорость вращения вала двигателя (об/мин)</summary>
        VelocityMaxSet = 0x31,
        /// <summary>Запрос ошибок</summary>
        LastErrors = 0x32,

        /// <summary>Применить параметр тока к полю (для тестирования)</summary>
        CurrentFieldTest = 0x33,
        /// <summary>Выбор типа блокировок (выбор способа включения KSI)</summary>
        InterlockTypeSet = 0x34,
        /// <summary>Запрос выбранного способа включения KSI</summary>
        InterlockTypeGet = 0x35,
        /// <summary>Запрос состояния блокировки ключа -  KSI = Interlock</summary>
        InterlockGet = 0x36,

        /// <summary>Глубина ослабления поля</summary>
        FieldWeakingSet = 0x37,
        /// <summary>Запрос Глубина ослабления поля </summary>
        FieldWeakingGet = 0x38,
    }

    /// <summary>
    /// Состояния драйвера
    /// </summary>
    public enum MotorDriverServiceStates
    {
        /// <summary>
        /// Zero is not a state the drive reports as healthy; a State read that returns 0 maps here,
        /// so callers should treat None as "no valid answer" rather than as Ok.
        /// </summary>
        None = 0,
        /// <summary> Все впорядке </summary>
        Ok = 0x01,
        /// <summary> Контроллер остановлен, ошибок нет </summary>
        Stopped,
        /// <summary> Ошибка неверные параметры, драйвер остановлен для предотвращения возникновения поломки </summary>
        ErrorWrongParameters,
        /// <summary> Слишком низкое напряжение </summary>
        LowVoltage,
        /// <summary> Слишком высокое </summary>
        HightVoltage,
        /// <summary> Перегрев температуры </summary>
        OverHeat,
        /// <summary>
        /// Values from here on carry no description; they follow on by implicit numbering from
        /// OverHeat, so inserting or reordering members shifts every later code the drive sends.
        /// </summary>
        StartSequenceFault,

        /// <summary>
        /// Placed after the fault states, so a numeric range check such as "state &gt;=
        /// ErrorWrongParameters" would wrongly include WaitInterlock, Drive and Precharge.
        /// </summary>
        WaitInterlock,
        Drive,
        Precharge,
    }

    /// <summary>
    /// Способ включения KSI
    /// </summary>
    public enum InterlockType
    {
        /// <summary>Управление KSI выключено</summary>
        None = 0x00,
        /// <summary>KSI идет сразу при подаче питания</summary>
        FromKSI,
        /// <summary>От входа блокировки</summary>
        FromInterlock,
        /// <summary>От протокольной команды</summary>
        FromBus,
    }

    /// <summary>
    /// Выбор источника акселератора
    /// </summary>
    public enum AcceleratorMode
    {
        /// <summary>
        /// Written as a single byte by AcceleratorModeSet; the numeric values must match what the
        /// drive expects, so do not renumber.
        /// </summary>
        FromAccelInput = 0,
        FromExternalBus = 1,
    }

    /// <summary>
    /// Выбр частоты ШИМ
    /// </summary>
    public enum DriveFrequencys
    {
        /// <summary>
        /// Numbering starts at 4, not 0, and each following member is one higher, so Df8kHz is 10.
        /// The proxy sends this number as a byte, so the first value and the order are part of the
        /// wire format.
        /// </summary>
        Df32kHz = 0x04,
        Df28kHz,
        Df24kHz,
        Df20kHz,
        Df16kHz,
        Df12kHz,
        Df8kHz
    }

    /// <summary>
    /// Адреса устройств на шине
    /// </summary>
    public static class EmkAddr
    {
        /// <summary>Адрес контроллера двигателя</summary>
        public const Byte LocalMVC = 0x10;
    }

    /// <summary>
    /// Интерфейса, который должен поддерживаться сервером протокола
    /// </summary>
    public interface IMotorDriverService
    {

        /// <summary>Запрос тока, А (*10)</summary>
        Int16 Current { get; }
        /// <summary>
        /// Запрос основного напряжения, В (*10)
        /// </summary>
        float Voltage { get; }
        /// <summary>
        /// Запрос напряжения, В (*10)
        /// </summary>
        void GetVoltages(out float v1, out float v2);
        
        /// <summary>
        /// Значения акселератора
        /// </summary>
        Int16 Accelerator { get; }
        /// <summary>
        /// Минимальное значение акселератора
        /// </summary>
        Int16 AcceleratorMin { get; set; }
        /// <summary>
        /// Максимальное значение акселератора
        /// </summary>
        Int16 AcceleratorMax { get; set; }
        /// <summary>
        /// Критическое значение акселератора
        /// </summary>
        Int16 AcceleratorOver { get; set; }

        /// <summary>
        /// Ток максимального значения
        /// </summary>
        Int16 CurrentMax { get; set; }

        /// <summary>
        /// Нажатия педали тормоза
        /// </summary>
        bool Break { get; }

        /// <summary>Датчик температуры, град.С (*10)</summary>
        float Temperature { get; }

        /// <summary>Команда из цпу в драйвер, для проверки соединения с драйвером</summary>
        void Ping();

        /// <summary>Сброс драйвера</summary>
        void Reset();

        /// <summary>
        /// Функция запроса версии, в случае выполнения возвращает true
        /// </summary>
        bool GetVersion(out Int16 product, out Int16 verMajor, out Int16 verMinor);

        /// <summary>
        /// Состояние драйвера
        /// </summary>
        MotorDriverServiceStates State { get; }

        /// <summary>
        /// Текущее значение еденицы времени
        /// </summary>
        byte TimeStamp { get; set; }
        /// <summary>
        /// Текущая частота ШИМа, Гц (*10)
        /// </summary>
        DriveFrequencys DriveFrequency { get; set; }
        
    }
}
