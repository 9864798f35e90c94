/*
 * Runs a configuration and monitoring window for a motor controller that it reaches through a
 * MotorDriverServiceClientProxy over a serial port picked from the combo box. After Connect, the
 * settings are read once into read-only boxes, and a BackgroundWorker loop polls live readings
 * into private fields every 100 ms. A 200 ms UI timer copies those fields onto track bars, labels
 * and the status box. Each setting is changed through a modal NumEditBox, ComboEditBox or
 * MainContactorSettings dialog that writes the value and then reads it back. The poller and the
 * edit handlers share the lock on the form and the _UpdatingEditedValues flag, so a poll cannot
 * run while a dialog is open. The file also holds a lookup-table conversion between thermometer
 * ADC counts and temperatures in tenths of a degree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelviDor.A11013.Interfaces;

namespace MelviDor.A11013.ControllerConfigurator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created on Connect, or by the firmware handler if it is still null. Every handler below
        /// uses it without a null check, so the edit buttons depend on the group box staying
        /// disabled until Connect.
        /// </summary>
        private MotorDriverServiceClientProxy _MotorDriverServiceClientProxy;

        /// <summary>
        /// Its DoWork loop has no exit, so once started it keeps polling for the life of the
        /// process.
        /// </summary>
        private BackgroundWorker _BackgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Read only at the top of each poll loop. Setting it true stops new polls, but a poll
        /// already under way still finishes.
        /// </summary>
        private bool _BackgroundWorkerSuspended;

        /// <summary>
        /// True while settings are being read or a dialog is open. _UpdateValues returns at once
        /// while it is set, and the slider handler ignores scrolls.
        /// </summary>
        private bool _UpdatingEditedValues;

        /// <summary>
        /// This field and the live readings below it are written on the worker thread by
        /// _UpdateValues and read on the UI thread by timer1_Tick, without a lock.
        /// </summary>
        private short _Current;

        private short _FieldCurrent;

        private float _Voltage;
        private float _Voltage2;

        private short _Accelerator;
        /// <summary>
        /// Position of the manual accelerator slider. Each poll writes it to the controller's
        /// Accelerator, so the slider takes effect only as often as polls run.
        /// </summary>
        private short _AcceleratorValSet;

        private float _Thermo;

        private Boolean _Break;
        private bool _Interlock;

        private short _DecreaseTemp;
        private short _MaxTemp;

        private int _Velocity;

        private MotorDriverServiceStates _State;

        private AcceleratorMode _AcceleratorMode;

        private InterlockType _InterlockType;

        /// <summary>
        /// Whatever LastErrors returned on the last successful poll. The timer skips the box while
        /// this is still null.
        /// </summary>
        private int[] _LastErrors;

        /// <summary>
        /// Temperatures in calc_temperature and calc_adc_from_temperature are in tenths of a
        /// degree, and each result is divided by 10. So -550 is -55.0 and 1550 is 155.0.
        /// </summary>
        private const short TEMPERATURE_UNDER = -550;
        private const short TEMPERATURE_OVER = 1550;
        private const short TEMPERATURE_TABLE_START = -550;
        private const short TEMPERATURE_TABLE_STEP = 50;
        /// <summary>
        /// Matches the 43 entries of termo_table; the index of the last entry is 42.
        /// </summary>
        private const byte termo_table_size = 43;

        /// <summary>
        /// Entry i holds the ADC count for (TEMPERATURE_TABLE_START + i * 50) / 10 degrees, so
        /// index 0 is -55.0 and index 16 (512) is 25.0. The counts fall as the index rises, and the
        /// binary search in calc_temperature depends on that order.
        /// </summary>
        private static short[] termo_table = {
            1012, 1008, 1001, 993, 981, 967, 948, 926, 898, 865, 825, 780, 732, 679,
            624, 568, 512, 458, 406, 358, 314, 274, 239, 207, 180, 156, 135, 117, 101,
            88, 77, 67, 58, 51, 45, 39, 35, 31, 27, 24, 21, 19, 17
        };

        /// <summary>
        /// Message of the last failed poll, or empty after a good one. timer1_Tick shows it instead
        /// of the state while it is non-empty.
        /// </summary>
        private string _ExceptionString;

        private string _FirmWarePath;

        private bool updateWorkerCompleted = false;

        private uint _ProgressSteps;
        private uint _ProgressCurrentStep;
        private string _ProgressDescription;

        /// <summary>
        /// Text buffered by bootloader_WriteLine under the lock and flushed into richTextBoxLog by
        /// _UpdateLogStr on each timer tick.
        /// </summary>
        private String _LogStr = String.Empty;

        /// <summary>
        /// Fills the port list only. No connection is opened until Connect is clicked, and the
        /// combo box text is then used as the port name.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            comboBoxPort.Items.AddRange(
                MotorDriverServiceClientProxy.EnumerateComPorts().ToArray()
                );
        }

        /// <summary>
        /// Read by _UpdateEditedValues. When false, the maximum current and maximum field current
        /// boxes show at most 100 even if the controller returns more.
        /// </summary>
        public bool DeveloperMode
        {
            get;
            set;
        }

        /// <summary>
        /// Read only in MainForm_Load, so it must be set before the form is shown to make the
        /// cutoff-voltage button visible.
        /// </summary>
        public Boolean MasterMode
        {
            get;
            set;
        }

        /// <summary>
        /// Connect sequence: build the proxy, read all settings, start the display timer, unlock
        /// editing, then start polling.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            _MotorDriverServiceClientProxy = new MotorDriverServiceClientProxy(
                comboBoxPort.Text
                );
            // Runs before the worker starts, so this first read of the settings cannot overlap a
            // poll.
            _UpdateEditedValues();

            timer1.Start();

            // Disabling the button keeps a second click from attaching DoWork again and from
            // calling RunWorkerAsync on a busy worker, which throws InvalidOperationException.
            buttonStart.Enabled = false;
            groupBoxEditedElements.Enabled = true;

            _BackgroundWorker.DoWork += _BackgroundWorker_DoWork;
            _BackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Loops for good on the worker thread. Each pass polls once unless suspended, then sleeps,
        /// so polls start at most about every 100 ms plus the time the serial reads take.
        /// </summary>
        private void _BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while( true )
            {
                if( !_BackgroundWorkerSuspended )
                {
                    _UpdateValues();
                }

                // The sleep runs even while suspended, so the loop waits without spinning a CPU
                // core.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Reads every setting from the controller into its text box under the form lock. The flag
        /// is raised so the poller stays off the port and the read-only boxes' change handlers do
        /// not write back.
        /// </summary>
        private void _UpdateEditedValues()
        {
            lock( this )
            {
                _UpdatingEditedValues = true;

                Trace.WriteLine("Getting AcceleratorMin");
                // Each setting sits in its own empty catch, so a read that fails leaves only that
                // box unchanged and the rest are still read.
                try
                {
                    textBoxAccelMin.Text = _MotorDriverServiceClientProxy.AcceleratorMin.ToString();
                }
                catch
                {
                }

                Trace.WriteLine("Getting AcceleratorMax");
                try
                {
                    textBoxAccelMaxVal.Text = _MotorDriverServiceClientProxy.AcceleratorMax.ToString();
                }
                catch
                {
                }

                Trace.WriteLine("Getting AcceleratorOver");
                try
                {
                    textBoxAccelOverVal.Text = _MotorDriverServiceClientProxy.AcceleratorOver.ToString();
                }
                catch
                {
                }
                
                Trace.WriteLine("Getting CurrentMax");
                try
                {
                    if ( DeveloperMode )
                    {
                        textBoxMaxCurrent.Text = _MotorDriverServiceClientProxy.CurrentMax.ToString();
                    }
                    else
                    {
                        // Outside DeveloperMode the shown value is capped at 100, so a stored 150
                        // appears as 100. The controller's value is not changed.
                        Int16 currentMax = _MotorDriverServiceClientProxy.CurrentMax;
                        if( currentMax> 100 )
                        {
                            currentMax = 100;
                        }
                        textBoxMaxCurrent.Text = currentMax.ToString();
                    }
                }
                catch
                {
                }
                Trace.WriteLine("Getting CurrentFieldMax");
                try
                {
                    if( DeveloperMode )
                    {
                        textBoxMaxFieldCurrent.Text = _MotorDriverServiceClientProxy.CurrentFieldMax.ToString();
                    }
                    else
                    {
                        Int16 fieldCurrentMax = _MotorDriverServiceClientProxy.CurrentFieldMax;
                        if( fieldCurrentMax > 100 )
                        {
                            fieldCurrentMax = 100;
                        }
                        textBoxMaxFieldCurrent.Text = fieldCurrentMax.ToString();
                    }
                }
                catch
                {
                }

                Trace.WriteLine("Getting TimeStamp");
                try
                {
                    textBoxTimeStamp.Text = _MotorDriverServiceClientProxy.TimeStamp.ToString();
                }
                catch
                {
                }

                Trace.WriteLine("Getting Frequency");
                try
                {
                    // The enum name loses its first two characters, so Df32kHz is shown as 32kHz.
                    textBoxFreq.Text = _MotorDriverServiceClientProxy.DriveFrequency.ToString().Substring(2);
                }
                catch
                {
                }

                try
                {
                    textBoxDecreaseTemp.Text = _MotorDriverServiceClientProxy.DecreaseTemperature.ToString();
                }
                catch
                {
                }

                try
                {
                    textBoxMaxTemp.Text = _MotorDriverServiceClientProxy.MaxTemperature.ToString();
                }
                catch
                {
                }

                // firmware version
                try
                {
                    Int16 product, major, minor;
                    // The status bar is updated only when GetVersion returns true, and then shows
                    // product.major.minor, for example Version - 1.2.3.
                    if( _MotorDriverServiceClientProxy.GetVersion(out product, out major, out minor) )
                    {
                        toolStripStatusLabelVersion.Text = String.Format("Version - {0}.{1}.{2}",product, major, minor);
                    }
                }
                catch
                {
                }

                try
                {
                    var voltage = _MotorDriverServiceClientProxy.VoltageMaxCutoff;
                    // Rounded to whole volts, so 48.6 is shown as 49. The edit dialogs instead
                    // truncate when they prefill.
                    textBoxVoltageMaxCutoff.Text = System.Math.Round(voltage, 0).ToString();
                }
                catch
                {
                }
                try
                {
                    var voltage = _MotorDriverServiceClientProxy.VoltageMin;
                    textBoxVoltageMin.Text = System.Math.Round(voltage, 0).ToString();
                }
                catch
                {
                }
                try
                {
                    var voltage = _MotorDriverServiceClientProxy.VoltageDecreasePower;
                    textBoxVoltageDecreasePower.Text = System.Math.Round(voltage, 0).ToString();
                }
                catch
                {
                }
                try
                {
                    MotorDriverServiceClientProxy.PrechargeSettings mainContactorSettings = _MotorDriverServiceClientProxy.MainContactorSettings;
                    // Shown as StartPwm:StartTimeoutMs:HoldPwm, for example 80:500:40, the same
                    // format buttonMainContactor_Click uses after a write.
                    textBoxMainContactor.Text = String.Format("{0}:{1}:{2}", mainContactorSettings.StartPwm, mainContactorSettings.StartTimeoutMs, mainContactorSettings.HoldPwm);
                }
                catch
                {
                }
                try
                {
                    textBoxVelocityMin.Text = _MotorDriverServiceClientProxy.VelocityMin.ToString();
                    textBoxVelocityMax.Text = _MotorDriverServiceClientProxy.VelocityMax.ToString();
                }
                catch
                {
                }
                try{
                    var b = _MotorDriverServiceClientProxy.MainContactorSettings;
                    _AcceleratorMode = _MotorDriverServiceClientProxy.AcceleratorMode;
                    textBoxAccelType.Text = _AcceleratorMode.ToString();
                    // The manual accelerator slider works only in FromExternalBus mode, the
                    // bus-driven choice in buttonAccelType_Click's list.
                    trackBarAccelValSet.Enabled = 
                        _AcceleratorMode == AcceleratorMode.FromExternalBus;
                }
                catch
                {
                }
                try{
                    _InterlockType = _MotorDriverServiceClientProxy.InterlockType;
                    textBoxInterlockType.Text = _InterlockType.ToString();
                }
                catch
                {
                }

                {
                    try
                    {
                        textBoxFieldWeaking.Text = _MotorDriverServiceClientProxy.FieldWeaking.ToString();
                    }
                    catch
                    {
                    }
                }

                // Cleared only after every read, so polling resumes only once the settings read is
                // over.
                _UpdatingEditedValues = false;
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One poll, run on the worker thread. It reads the live values into fields in a fixed
        /// order and pushes the slider setpoint. On a failure it records the message and may
        /// reconnect.
        /// </summary>
        private void _UpdateValues()
        {
            // Checked before taking the lock. If the flag rises after this check, the poll still
            // waits on the lock until the edit handler releases it.
            if( _UpdatingEditedValues )
            {
                return;
            }

            // The same lock the UI handlers hold around their dialogs, so a poll never shares the
            // serial link with an edit.
            lock( this )
            {
                int commandNumber = 0;
                try
                {
                    _Current = _MotorDriverServiceClientProxy.Current;
                    commandNumber++;
                    _FieldCurrent = _MotorDriverServiceClientProxy.FieldCurrent;
                    commandNumber++;
                    _MotorDriverServiceClientProxy.GetVoltages(out _Voltage,out _Voltage2);
                    commandNumber++;
                    _Accelerator = _MotorDriverServiceClientProxy.Accelerator;
                    commandNumber++;
                    _Thermo = _MotorDriverServiceClientProxy.Temperature;
                    commandNumber++;
                    _Break = _MotorDriverServiceClientProxy.Break;
                    commandNumber++;

                    _State = _MotorDriverServiceClientProxy.State;
                    commandNumber++;

                    _DecreaseTemp = _MotorDriverServiceClientProxy.DecreaseTemperature;
                    commandNumber++;

                    _MaxTemp = _MotorDriverServiceClientProxy.MaxTemperature;
                    commandNumber++;
                    // The setpoint goes out on every poll, after the readings and before velocity,
                    // errors and interlock, whatever the accelerator mode is.
                    _MotorDriverServiceClientProxy.Accelerator = _AcceleratorValSet;

                    _Velocity = _MotorDriverServiceClientProxy.Velocity;
                    _LastErrors = _MotorDriverServiceClientProxy.LastErrors;

                    _Interlock = _MotorDriverServiceClientProxy.Interlock;
                    commandNumber++;

                    // Reached only if every call succeeded. Clearing the message lets timer1_Tick
                    // show the state again.
                    _ExceptionString = string.Empty;
                }
                catch(IOException ioException)
                {
                    // I/O and invalid-operation failures trigger a reconnect. Fields read before
                    // the failure keep their new values and later ones keep old ones. Errors from
                    // Reconnect itself are dropped, so the next poll simply tries again.
                    _ExceptionString = ioException.Message;
                    try
                    {
                        _MotorDriverServiceClientProxy.Reconnect();
                    }
                    catch(Exception)
                    {
                    }
                }
                catch(InvalidOperationException invalidOperationException)
                {
                    _ExceptionString = invalidOperationException.Message;
                    try
                    {
                        _MotorDriverServiceClientProxy.Reconnect();
                    }
                    catch(Exception)
                    {
                    }
                }
                catch( Exception exc )
                {
                    // Other exceptions are only reported. No reconnect is tried for them.
                    _ExceptionString = exc.Message;
                }
            }
        }

        private void trackBarDestCurrent_Scroll(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread every 200 ms and copies the last polled values onto the controls.
        /// It can also run while an edit dialog is open, because the modal loop keeps pumping timer
        /// messages.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try{
                // Shows both voltages from GetVoltages as first(second), for example 48(47.5).
                labelVoltage.Text = _Voltage.ToString() + "(" + _Voltage2.ToString() + ")";
                // TrackBar.Value throws when the value is outside Minimum..Maximum (±2048 for
                // currents, 0..1023 for voltage and thermo, 0..6000 for the accelerator). The
                // catch below then skips every later assignment for that tick, so the thermo bar,
                // which a temperature below zero would leave, is held to its range.
                trackBarFieldCurrent.Value = _FieldCurrent;
                label1FieldCurrent.Text = _FieldCurrent.ToString();
                trackBarCurrent.Value = _Current;
                labelCurrent.Text = _Current.ToString();
                trackBarAccel.Value = _Accelerator;
                labelAccelValue.Text = _Accelerator.ToString();
                checkBoxBreak.Checked = _Break;
                checkBoxInterlock.Checked = _Interlock;
                // A poll error takes the status box's place, so a failing link shows its message
                // there instead of a stale state.
                if( String.IsNullOrEmpty( _ExceptionString))
                {
                    textBoxState.Text = _State.ToString();
                }
                else
                {
                    textBoxState.Text = _ExceptionString;
                }
                label1Thermo.Text = _Thermo.ToString() + "*C";
                trackBarThermo.Value = Math.Max(trackBarThermo.Minimum, Math.Min(trackBarThermo.Maximum, (int)_Thermo));
                trackBarVoltage.Value = (int)_Voltage;
                textBoxVelocity.Text = _Velocity.ToString();
                if(_LastErrors != null)
                {
                    textBoxLastErrors.Text = string.Empty;
                    // The codes are joined with no separator, so {3, 12} is shown as 312.
                    foreach(int error in _LastErrors )
                    {
                        textBoxLastErrors.Text += error.ToString();
                    }
                }

                // The tick runs on the UI thread, which already owns the lock whenever a dialog
                // handler holds it. Monitor re-entry therefore lets this flush run even during an
                // edit.
                _UpdateLogStr();
            }
            catch{}
        }

        /// <summary>
        /// Holds the flag and the lock for 500 ms, during which the poller skips or waits. The UI
        /// thread is blocked for that time. The other ValueChanged and SelectedIndexChanged
        /// handlers below with the same body behave alike.
        /// </summary>
        private void numericUpDownAccelMin_ValueChanged( object sender, EventArgs e )
        {
            if(!_UpdatingEditedValues)
            {
                lock(this)
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        private void numericUpDownAccelMaxVal_ValueChanged( object sender, EventArgs e )
        {
            if(!_UpdatingEditedValues)
            {
                lock(this)
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        private void numericUpDownAccelOverVal_ValueChanged( object sender, EventArgs e )
        {
            if(!_UpdatingEditedValues)
            {
                lock(this)
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        private void numericUpDownFieldCurrentMax_ValueChanged( object sender, EventArgs e )
        {
        }

        private void numericUpDownMaxCurrent_ValueChanged( object sender, EventArgs e )
        {
            if(!_UpdatingEditedValues)
            {
                lock( this )
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        private void buttonUpdate_Click_1( object sender, EventArgs e )
        {
            _UpdateEditedValues();
        }

        private void checkBoxFieldBackDirect_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The cutoff-voltage button is hidden in the designer and shown only in master mode. Its
        /// text box stays visible in every mode.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (MasterMode)
            {
                buttonVoltageMaxCutoff.Visible = true;
            }
        }

        private void labelMaxCurrent_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Stops polling, creates the proxy if Connect was never clicked, and resets the
        /// controller. A separate worker then resumes polling.
        /// </summary>
        private void buttonUpdateFirmware_Click(object sender, EventArgs e)
        {
            _BackgroundWorkerSuspended = true;

            // перевести процесс обновления в режим загрузки
            Thread.Sleep(200);

            if( _MotorDriverServiceClientProxy == null )
            {
                _MotorDriverServiceClientProxy = new MotorDriverServiceClientProxy(comboBoxPort.Text);
            }

            // Reset runs on the UI thread after the 200 ms pause, and is followed by a 100 ms
            // pause before anything else is sent.
            _MotorDriverServiceClientProxy.Reset();
            Thread.Sleep(100);

            updateWorkerCompleted = false;
            // The new worker only clears the suspend flag and sets updateWorkerCompleted, so
            // polling resumes almost at once after the reset.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += updateWorker_DoWork;
            backgroundWorker.RunWorkerAsync();
        }

        private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _BackgroundWorkerSuspended = false;
            updateWorkerCompleted = true;
        }

        /// <summary>
        /// May be called from any thread. Lines are only appended to the buffer under the lock, and
        /// the timer writes them into the rich text box on the UI thread.
        /// </summary>
        private void bootloader_WriteLine( string line )
        {
            lock(this)
            {
               _LogStr += line + "\n";
            }
        }

        /// <summary>
        /// A zero count or an empty description keeps the stored value, so a caller can update one
        /// part. For example, (null, 0, 5) sets only the current step to 5.
        /// </summary>
        private void _ProgressStateUpdate(String description, uint steps, uint currentStep)
        {
            if( steps != 0 )
            {
                _ProgressSteps = steps;
            }

            if( currentStep != 0 )
            {
                _ProgressCurrentStep = currentStep;
            }

            if( String.IsNullOrEmpty(description) == false )
            {
                _ProgressDescription = description;
            }
        }

        /// <summary>
        /// Swaps the buffer into the log control under the lock, so a line added at the same moment
        /// lands either in this flush or the next one.
        /// </summary>
        private void _UpdateLogStr()
        {
            lock( this )
            {
                if( String.IsNullOrEmpty(_LogStr) )
                {
                    return;
                }

                richTextBoxLog.AppendText( _LogStr );

                _LogStr = String.Empty;
            }
        }

        private void textBoxFirmwarePath_TextChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownTimeStamp_ValueChanged(object sender, EventArgs e)
        {
            if(!_UpdatingEditedValues)
            {
                lock(this)
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        private void comboBoxFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( !_UpdatingEditedValues )
            {
                lock( this )
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        private void label13_Click(object sender, EventArgs e)
        {
        }

        private void label8_Click(object sender, EventArgs e)
        {
        }

        private void numericUpDownDecreaseTemp_ValueChanged(object sender, EventArgs e)
        {
            if(!_UpdatingEditedValues)
            {
                lock( this )
                {

                }
            }
        }

        private void numericUpDownMaxTemp_ValueChanged( object sender, EventArgs e )
        {
            if(!_UpdatingEditedValues)
            {
                lock( this )
                {

                }
            }
        }

        /// <summary>
        /// No bounds check; callers must pass an index from 0 to 42.
        /// </summary>
        private static short TEMPERATURE_TABLE_READ(byte i)
        {
            return termo_table[i];
        }

        /// <summary>
        /// Converts an ADC count to degrees by binary search over the falling table, then linear
        /// interpolation. For example, 512 gives 25.0 and 500 gives 26.1.
        /// </summary>
        public static float calc_temperature(Int16 adcsum)
        {
            Byte ileft = 0;
            Byte iright = (byte)(termo_table_size - 1);
            Int16 val = TEMPERATURE_TABLE_READ(iright);
            // At or below the last entry (17): below it the result is 155.0, and exactly 17 gives
            // (-550 + 42 * 50) / 10, also 155.0.
            if (adcsum<=val) {
                if (adcsum<val) {
                                     /* temp is over table range  then return other value*/
                    return (float)TEMPERATURE_OVER/10;
                }
                return (float)(TEMPERATURE_TABLE_START + iright * TEMPERATURE_TABLE_STEP)/10;
            } else {
                // At or above the first entry (1012) the result is -55.0, so past this point the
                // value lies strictly between 17 and 1012.
                val = TEMPERATURE_TABLE_READ(0);
                if (adcsum>val) {
                                     /* temp is under table range then return other value */
                    return (float)TEMPERATURE_UNDER/10;
                } else if (adcsum==val) {
                    return (float)TEMPERATURE_UNDER/10;
                }
            }

            // Narrows the range until table[ileft] >= adcsum > table[iright] with the two indices
            // next to each other. For 500 the pairs run 0-42, 0-21, 10-21, 15-21, 15-18, 16-18,
            // and end at 16-17.
            while ((iright-ileft)>1) {/* left/right is inside boarders of table, search interval */
                // The midpoint fits in a byte because both indices stay between 0 and 42.
                byte cnt = (byte)((ileft + iright) >> 1);
                val = TEMPERATURE_TABLE_READ(cnt);
                if ( adcsum > val ) {
                    iright=cnt;
                } else {
                    ileft=cnt;
                }
            }/* we know the value has to be between temp_table[iLeft] and [iRight] */
            Int16 v1 = TEMPERATURE_TABLE_READ (ileft);
            // An exact table hit returns the entry's temperature. For 512 at index 16 that is (16
            // * 50 - 550) / 10 = 25.0.
            if ( adcsum >= v1 ) {
                return (float)(ileft*TEMPERATURE_TABLE_STEP + TEMPERATURE_TABLE_START)/10;
            }
            Int16 v2 = TEMPERATURE_TABLE_READ(iright);

            // The count drop across one 5-degree step, used as the divisor. For 16-17 it is 512 -
            // 458 = 54.
            Int16 vd=(Int16)(v1-v2);
            Int16 vt = (Int16)(TEMPERATURE_TABLE_START+(iright)*TEMPERATURE_TABLE_STEP);
            if (vd!=0) {
                // Steps back from the right entry's temperature in proportion to how far the count
                // is above it, with vd/2 added so the division rounds. For 500: vt = 300 - (50 *
                // 42 + 27) / 54 = 300 - 39 = 261, which is 26.1.
                vt -= (Int16)((TEMPERATURE_TABLE_STEP*(adcsum-v2)+(vd>>1))/(vd));
            }
            return (float)vt/10f;
        }

        /// <summary>
        /// Inverse of calc_temperature. It takes tenths of a degree and returns the table count,
        /// interpolated between neighbouring entries and truncated toward zero.
        /// </summary>
        public static short calc_adc_from_temperature(short temp)
        {
                // Temperatures at or beyond -55.0 or 155.0 clamp to the first or last entry, 1012
                // or 17.
                if (temp <= TEMPERATURE_UNDER) {
                    return termo_table[0];
                } else if (temp >= TEMPERATURE_OVER) {
                    return termo_table[termo_table_size-1];
                }

                // Index of the entry at or below temp. Because temp is below 1550 here, t is at
                // most 41, so t + 1 is still a valid index.
                short t = (short)((temp-TEMPERATURE_TABLE_START)/TEMPERATURE_TABLE_STEP);

                // For 260: t = 810 / 50 = 16, and 250 is not 260, so the result is 512 - 54 * 10 /
                // 50 = 512 - 10 = 502.
                if (t*TEMPERATURE_TABLE_STEP + TEMPERATURE_TABLE_START == temp)
                    return TEMPERATURE_TABLE_READ((byte)t);
                else
                    return (short)(TEMPERATURE_TABLE_READ((byte)t) - (TEMPERATURE_TABLE_READ((byte)t) - TEMPERATURE_TABLE_READ((byte)(t+1))) * (temp - (t*TEMPERATURE_TABLE_STEP + TEMPERATURE_TABLE_START))/TEMPERATURE_TABLE_STEP);
         }

        /// <summary>
        /// Fires whenever the box text changes. It writes to the controller only when the change
        /// did not come from a read or an edit dialog. Convert.ToInt16 throws on text that is not a
        /// whole number in the Int16 range; the flag is cleared all the same, so polling goes on.
        /// </summary>
        private void textBoxVoltageMaxCutoff_TextChanged(object sender, EventArgs e)
        {
            if(!_UpdatingEditedValues)
            {
                lock(this)
                {
                    _UpdatingEditedValues = true;
                    try
                    {
                        _MotorDriverServiceClientProxy.VoltageMaxCutoff = Convert.ToInt16(textBoxVoltageMaxCutoff.Text);
                        Thread.Sleep(500);
                    }
                    finally
                    {
                        _UpdatingEditedValues = false;
                    }
                }
            }
        }

        private void numericUpDownVoltageMin_ValueChanged(object sender, EventArgs e)
        {
            if(!_UpdatingEditedValues)
            {
                lock(this)
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        private void numericUpDownVoltageCutoff_ValueChanged(object sender, EventArgs e)
        {
            if(!_UpdatingEditedValues)
            {
                lock(this)
                {
                    _UpdatingEditedValues = true;
                    Thread.Sleep(500);
                    _UpdatingEditedValues = false;
                }
            }
        }

        /// <summary>
        /// Pattern shared by the edit handlers: take the lock and the flag so polling stops,
        /// prefill the dialog from a fresh read, and on OK write the value and read it back so the
        /// box shows what the controller stored. Then wait 500 ms and release.
        /// </summary>
        private void buttonAccelMin_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Accelerator Min (mV)";
                // The prefill is a serial read made while the lock is held, so it cannot
                // interleave with a poll.
                numEditBox.Value = _MotorDriverServiceClientProxy.AcceleratorMin;
                numEditBox.MaxValue = 5000;
                numEditBox.MinValue = 0;

                // The dialog is modal inside the lock, so the poller stays paused for as long as
                // the user keeps it open.
                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.AcceleratorMin =(Int16) numEditBox.Value;
                    // Reading back rather than echoing the dialog value shows any change the
                    // controller made when storing it.
                    textBoxAccelMin.Text = _MotorDriverServiceClientProxy.AcceleratorMin.ToString();
                }
                
                // Runs whether the dialog was accepted or cancelled, so every edit keeps the link
                // quiet for at least half a second after closing.
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        private void buttonAccelMaxVal_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Accelerator Max (mV)";
                numEditBox.Value = _MotorDriverServiceClientProxy.AcceleratorMax;
                numEditBox.MaxValue = 5000;
                numEditBox.MinValue = 0;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.AcceleratorMax = (Int16)numEditBox.Value;
                    textBoxAccelMaxVal.Text = _MotorDriverServiceClientProxy.AcceleratorMax.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        private void buttonAccelOverVal_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Accelerator Over (mV)";
                numEditBox.Value = _MotorDriverServiceClientProxy.AcceleratorOver;
                numEditBox.MaxValue = 5000;
                numEditBox.MinValue = 0;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.AcceleratorOver = (Int16)numEditBox.Value;
                    textBoxAccelOverVal.Text = _MotorDriverServiceClientProxy.AcceleratorOver.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Only reachable in master mode, where the button is made visible.
        /// </summary>
        private void buttonVoltageMaxCutoff_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Max Cutoff Voltage (V)";
                // The int cast truncates the stored float, so 48.7 V is offered as 48.
                numEditBox.Value = (int)_MotorDriverServiceClientProxy.VoltageMaxCutoff;
                numEditBox.MaxValue = 250;
                numEditBox.MinValue = 0;

                if( numEditBox.ShowDialog( this ) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.VoltageMaxCutoff = numEditBox.Value;
                    // Assigning the box's text here fires textBoxVoltageMaxCutoff_TextChanged. The
                    // flag is set, so that handler does not write the value a second time.
                    textBoxVoltageMaxCutoff.Text = _MotorDriverServiceClientProxy.VoltageMaxCutoff.ToString();
                }

                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Edits VoltageDecreasePower. Its lower bound is 24 V.
        /// </summary>
        private void buttonVoltageDecrease_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Decrease Power Voltage (V)";
                numEditBox.Value = (int)_MotorDriverServiceClientProxy.VoltageDecreasePower;
                numEditBox.MaxValue = 250;
                numEditBox.MinValue = 24;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.VoltageDecreasePower = numEditBox.Value;
                    textBoxVoltageDecreasePower.Text = _MotorDriverServiceClientProxy.VoltageDecreasePower.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Edits VoltageMin, with the same 24..250 V range.
        /// </summary>
        private void buttonVoltageMin_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Min Voltage (V)";
                numEditBox.Value = (int)_MotorDriverServiceClientProxy.VoltageMin;
                numEditBox.MaxValue = 250;
                numEditBox.MinValue = 24;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.VoltageMin = numEditBox.Value;
                    textBoxVoltageMin.Text = _MotorDriverServiceClientProxy.VoltageMin.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Same pattern with a 0 to 100 range, so the cast to Int16 cannot overflow.
        /// buttonMaxTemp_Click works the same way for the maximum temperature.
        /// </summary>
        private void buttonDecreaseTemp_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Decrease Temperature (C degrees)";
                numEditBox.Value = _MotorDriverServiceClientProxy.DecreaseTemperature;
                numEditBox.MaxValue = 100;
                numEditBox.MinValue = 0;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.DecreaseTemperature = (Int16) numEditBox.Value;
                    textBoxDecreaseTemp.Text = _MotorDriverServiceClientProxy.DecreaseTemperature.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        private void buttonMaxTemp_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Max Temperature (C degrees)";
                numEditBox.Value = _MotorDriverServiceClientProxy.MaxTemperature;
                numEditBox.MaxValue = 100;
                numEditBox.MinValue = 0;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.MaxTemperature = (Int16)numEditBox.Value;
                    textBoxMaxTemp.Text = _MotorDriverServiceClientProxy.MaxTemperature.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Unlike the display, the prefill here is the raw CurrentMax, not the value capped at 100.
        /// </summary>
        private void buttonMaxCurrent_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                    NumEditBox numEditBox = new NumEditBox();

                    numEditBox.Caption = "Max Current (/%)";
                    numEditBox.Value = _MotorDriverServiceClientProxy.CurrentMax;
                    numEditBox.MaxValue = 100;
                    numEditBox.MinValue = 0;

                    if(numEditBox.ShowDialog(this) == DialogResult.OK )
                    {
                        _MotorDriverServiceClientProxy.CurrentMax = (Int16)numEditBox.Value;
                        textBoxMaxCurrent.Text = _MotorDriverServiceClientProxy.CurrentMax.ToString();
                    }

                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Edits the drive frequency through a seven-entry list.
        /// </summary>
        private void buttonFreq_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                ComboEditBox comboEditBox = new ComboEditBox();

                comboEditBox.Caption = "Frequency";
                comboEditBox.comboBoxItems.Items.Add("32 kHz");
                comboEditBox.comboBoxItems.Items.Add("28 kHz");
                comboEditBox.comboBoxItems.Items.Add("24 kHz");
                comboEditBox.comboBoxItems.Items.Add("20 kHz");
                comboEditBox.comboBoxItems.Items.Add("16 kHz");
                comboEditBox.comboBoxItems.Items.Add("12 kHz");
                comboEditBox.comboBoxItems.Items.Add("8 kHz");
                // The list order must match DriveFrequencys from Df32kHz downward. The read
                // subtracts Df32kHz and the write adds it back.
                comboEditBox.comboBoxItems.SelectedIndex = (int) _MotorDriverServiceClientProxy.DriveFrequency - (int) DriveFrequencys.Df32kHz; 

                if(comboEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.DriveFrequency =(DriveFrequencys)(comboEditBox.comboBoxItems.SelectedIndex + (int) DriveFrequencys.Df32kHz);
                    // Reads the frequency back and trims it the same way as _UpdateEditedValues,
                    // so both paths show identical text.
                    textBoxFreq.Text = _MotorDriverServiceClientProxy.DriveFrequency.ToString().Substring(2);
                }

                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Edits the three contactor values as one PrechargeSettings record. The current record is
        /// read first, so the dialog opens on the stored values.
        /// </summary>
        private void buttonMainContactor_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                MainContactorSettings mainContactorSettings = new MainContactorSettings();
                // Read once here, changed in place, and written back whole only if the user
                // presses OK.
                MotorDriverServiceClientProxy.PrechargeSettings currentMainContactorSettings = _MotorDriverServiceClientProxy.MainContactorSettings;

                mainContactorSettings.numericUpDownStartPwm.Value = currentMainContactorSettings.StartPwm;
                mainContactorSettings.numericUpDownStartTime.Value = currentMainContactorSettings.StartTimeoutMs;
                mainContactorSettings.numericUpDownHoldPwm.Value = currentMainContactorSettings.HoldPwm;

                if(mainContactorSettings.ShowDialog(this) == DialogResult.OK )
                {
                    // NumericUpDown values are decimals, and the casts truncate them to byte and
                    // short.
                    currentMainContactorSettings.StartPwm =(byte) mainContactorSettings.numericUpDownStartPwm.Value;
                    currentMainContactorSettings.StartTimeoutMs = (short)mainContactorSettings.numericUpDownStartTime.Value;
                    currentMainContactorSettings.HoldPwm =(byte) mainContactorSettings.numericUpDownHoldPwm.Value;
                    _MotorDriverServiceClientProxy.MainContactorSettings = currentMainContactorSettings;

                    // Re-read after the write so the box shows the settings the controller kept.
                    currentMainContactorSettings = _MotorDriverServiceClientProxy.MainContactorSettings;

                    textBoxMainContactor.Text = String.Format("{0}:{1}:{2}", currentMainContactorSettings.StartPwm, currentMainContactorSettings.StartTimeoutMs, currentMainContactorSettings.HoldPwm);
                }

                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches between the two accelerator sources and enables the manual slider only for the
        /// bus-driven one.
        /// </summary>
        private void buttonAccelType_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                ComboEditBox comboEditBox = new ComboEditBox();

                comboEditBox.Caption = "Accelerator type";
                comboEditBox.comboBoxItems.Items.Add("From Accel Input");
                comboEditBox.comboBoxItems.Items.Add("From External Bus");

                // Modes above FromExternalBus have no entry in the two-item list and are shown as
                // FromAccelInput to keep SelectedIndex in range.
                int at = (int)_MotorDriverServiceClientProxy.AcceleratorMode;
                if(at > (int)AcceleratorMode.FromExternalBus)
                {
                    at = (int)AcceleratorMode.FromAccelInput;
                }
                
                comboEditBox.comboBoxItems.SelectedIndex = at; 

                if( comboEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    // The list index is cast straight to AcceleratorMode, so the two entries must
                    // stay in the enum's order.
                    _MotorDriverServiceClientProxy.AcceleratorMode = (AcceleratorMode)comboEditBox.comboBoxItems.SelectedIndex;
                    _AcceleratorMode = _MotorDriverServiceClientProxy.AcceleratorMode;
                    textBoxAccelType.Text = _AcceleratorMode.ToString();

                    trackBarAccelValSet.Enabled = _AcceleratorMode == AcceleratorMode.FromExternalBus;
                }

                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }

        }

        /// <summary>
        /// Runs on the UI thread. Only the field is set here; the next poll sends it to the
        /// controller.
        /// </summary>
        private void trackBarAccelValSet_Scroll(object sender, EventArgs e)
        {
            // Scrolls made while the flag is set update the label but not the setpoint, so the
            // label can differ from the value being sent.
            if( !_UpdatingEditedValues )
            {
                _AcceleratorValSet = (Int16) trackBarAccelValSet.Value;             
            }
            label1AccelValSet.Text = trackBarAccelValSet.Value.ToString();
        }

        /// <summary>
        /// Same edit pattern for CurrentFieldMax, limited to 0 to 100.
        /// </summary>
        private void buttonMaxFieldCurrent_Click(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                    NumEditBox numEditBox = new NumEditBox();

                    numEditBox.Caption = "Max Field Current (/%)";
                    numEditBox.Value = _MotorDriverServiceClientProxy.CurrentFieldMax;
                    numEditBox.MaxValue = 100;
                    numEditBox.MinValue = 0;

                    if(numEditBox.ShowDialog(this) == DialogResult.OK )
                    {
                        _MotorDriverServiceClientProxy.CurrentFieldMax =(Int16) numEditBox.Value;
                        textBoxMaxFieldCurrent.Text = _MotorDriverServiceClientProxy.CurrentFieldMax.ToString();
                    }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        /// <summary>
        /// Asks for confirmation, pauses polling, writes -1 to both velocity limits, then waits
        /// before polling resumes. The whole sequence blocks the UI thread for about 11.4 s, and no
        /// timer ticks run during that time.
        /// </summary>
        private void buttonStartCalibration_Click(object sender, EventArgs e)
        {
            // проверим , все ли вывешено у пользователя
            // предложим ему это проверить
            if( System.Windows.Forms.DialogResult.OK != MessageBox.Show(
                "Убедитесь что колеса вывешены, и нажмите \"Ок\"", "Внимание!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
            {
                return;
            }

            // выставим флаг , что следует приостановить
            // обработку данных с контроллера
            _BackgroundWorkerSuspended = true;
            // The worker checks the flag only at the top of its loop, so this pause leaves time
            // for a poll already under way to end before the writes.
            Thread.Sleep(1000);
            // These two writes happen outside the form lock. The suspend flag alone keeps the
            // poller off the link while they run.
            _MotorDriverServiceClientProxy.VelocityMax = -1;
            Thread.Sleep(200);
            _MotorDriverServiceClientProxy.VelocityMin = -1;
            Thread.Sleep(200);

            // ждем 10 сек
            Thread.Sleep(10000);

            // Polling resumes, but the boxes keep their old limits until a later velocity edit,
            // because the poller does not read VelocityMin or VelocityMax.
            _BackgroundWorkerSuspended = false;
        }

        /// <summary>
        /// Sent straight from the UI thread without the lock or the flag, so it can overlap a
        /// running poll.
        /// </summary>
        private void buttonTestFieldCurrent_Click(object sender, EventArgs e)
        {
            _MotorDriverServiceClientProxy.CurrentFieldTest();
        }
        /// <summary>
        /// Same combo pattern as the accelerator type, with four entries. Stored values past
        /// FromBus open as None, and the chosen index is cast straight to InterlockType.
        /// </summary>
        private void buttonInterlockType_Click( object sender, EventArgs e )
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                ComboEditBox comboEditBox = new ComboEditBox();

                comboEditBox.Caption = "Interlock type";
                comboEditBox.comboBoxItems.Items.Add("None");
                comboEditBox.comboBoxItems.Items.Add("From KSI");
                comboEditBox.comboBoxItems.Items.Add("From Interlock");
                comboEditBox.comboBoxItems.Items.Add("From Bus");

                int it = (int)_MotorDriverServiceClientProxy.InterlockType;
                if(it > (int)InterlockType.FromBus )
                {
                    it = (int)InterlockType.None;
                }
                
                comboEditBox.comboBoxItems.SelectedIndex = it; 

                if( comboEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.InterlockType = (InterlockType)comboEditBox.comboBoxItems.SelectedIndex;
                    _InterlockType = _MotorDriverServiceClientProxy.InterlockType;
                    textBoxInterlockType.Text = _InterlockType.ToString();
                }

                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }
        }

        private void textBoxVelocity_DoubleClick(object sender, EventArgs e)
        {
        }

        private void textBoxVelocityMin_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edits VelocityMax in a 100 to 10000 range through a double-click on its label, because
        /// the text box is disabled. The int from the dialog is written with no cast.
        /// </summary>
        private void labelVelocityMax_DoubleClick(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Velocity Max";
                numEditBox.Value = _MotorDriverServiceClientProxy.VelocityMax;
                numEditBox.MaxValue = 10000;
                numEditBox.MinValue = 100;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.VelocityMax = numEditBox.Value;
                    textBoxVelocityMax.Text = _MotorDriverServiceClientProxy.VelocityMax.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }

        }

        /// <summary>
        /// Edits VelocityMin in the same 100 to 10000 range as VelocityMax.
        /// </summary>
        private void labelVelocityMin_DoubleClick(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Velocity Min";
                numEditBox.Value = _MotorDriverServiceClientProxy.VelocityMin;
                numEditBox.MaxValue = 10000;
                numEditBox.MinValue = 100;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.VelocityMin = numEditBox.Value;
                    textBoxVelocityMin.Text = _MotorDriverServiceClientProxy.VelocityMin.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }

        }

        private void textBoxVelocityMax_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Edits FieldWeaking in a 1 to 6 range. The cast to Byte cannot overflow within that
        /// range.
        /// </summary>
        private void labelFieldWeaking_DoubleClick(object sender, EventArgs e)
        {
            lock(this)
            {
                _UpdatingEditedValues = true;

                NumEditBox numEditBox = new NumEditBox();

                numEditBox.Caption = "Field Weaking";
                numEditBox.Value = _MotorDriverServiceClientProxy.FieldWeaking;
                numEditBox.MaxValue = 6;
                numEditBox.MinValue = 1;

                if(numEditBox.ShowDialog(this) == DialogResult.OK )
                {
                    _MotorDriverServiceClientProxy.FieldWeaking = (Byte)numEditBox.Value;
                    textBoxFieldWeaking.Text = _MotorDriverServiceClientProxy.FieldWeaking.ToString();
                }
                
                Thread.Sleep(500);
                _UpdatingEditedValues = false;
            }

        }
    }
}
