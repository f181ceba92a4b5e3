/*
 * Reads a terminal's settings into the form and writes the edited ones back through one Clock held
 * in _clock. CreateDevice and CreateConnection build that Clock lazily from the saved application
 * settings, and the connection dialog drops it when it saves new ones. ReadDeviceInfo fills the
 * controls and caches each value in a matching _device* field. btnWrite_Click compares each
 * control with its cached field, sends only the differences and updates the cache on success.
 * Write and Reset are enabled only by a read that passes the connection test and the firmware
 * check, and the model string read from the terminal decides which optional settings are read and
 * enabled.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Ports;
using EosClocks;
using EOS.Components;
using GaldaDex.Properties;

namespace GaldaDex
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// These hold the values last read from the terminal or last written to it successfully.
        /// btnWrite_Click compares each control with its field, so a setting whose write failed
        /// keeps its old value here and is sent again on the next Write.
        /// </summary>
        private float _deviceFirmwareVer;
        private int _deviceBaudRate;
        private ProtocolType _deviceProtocolType;
        private int _deviceTRT;
        private string _deviceLanguage;
        private DateType _deviceCalendarType;
        private bool _deviceDayLightSaving;
        private int _deviceReapetCheck;
        private bool _deviceValidityCheck;
        private bool _devicePCCheck;
        private PCCheckType _devicePCCheckType;
        private ClockIdFormat _deviceClockIdFormat;
        private string _deviceSetupPassword;
        private bool _deviceIndentifyState;
        private bool _deviceVerifyState;
        private bool _deviceFreeScanState;
        private int _deviceStandbyWait;
        private bool _devicePrintReceipt;
        /// <summary>
        /// _deviceReserveState and _devicePrint1ReceiptState hold list positions of their combo
        /// boxes rather than booleans. _deviceReapetCheck holds a number, or, on models whose name
        /// contains "rst", the position in the Enable/Disable list.
        /// </summary>
        private int _deviceReserveState;
        private int _devicePrint1ReceiptState;
        /// <summary>
        /// Stays null until the first read, write or reset calls CreateDevice, and is set back to
        /// null when new connection settings are saved.
        /// </summary>
        private Clock _clock;
        /// <summary>
        /// These controls are created, placed and wired by InitializeComponent like the others;
        /// only their fields are declared in this part of the class.
        /// </summary>
        private ComboBox freeScanState;
        private Label freeScanStateLabel;
        private ComboBox reapetCheckRestaurant;
        private ComboBox IdFormat;
        private Label label9;


        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the saved connection settings into the dialog and copies them back only when it
        /// closes with OK. Parity and protocol are stored as ints and cast in both directions.
        /// </summary>
        private void connectionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmConnection f = new FrmConnection();

            f.ConnectionType = Settings.Default.ConnectionType;
            f.SerialPort = Settings.Default.SerialPort;
            f.BaudRate = Settings.Default.SerialBaudRate;
            f.Parity = (Parity)Settings.Default.SerialParity;

            f.IPAddress = Settings.Default.IPAddress;
            f.IPPort = Settings.Default.IPPort;

            f.ProtocolType = (ProtocolType)Settings.Default.ProtocolType;

            f.TRTAddress = Settings.Default.TRTAddress;

            if (f.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.ConnectionType = f.ConnectionType;
                Settings.Default.SerialPort = f.SerialPort;
                Settings.Default.SerialBaudRate = f.BaudRate;
                Settings.Default.SerialParity = (int)f.Parity;
                Settings.Default.IPAddress = f.IPAddress;
                Settings.Default.IPPort = f.IPPort;
                Settings.Default.ProtocolType = (int)f.ProtocolType;
                Settings.Default.TRTAddress = f.TRTAddress;
                Settings.Default.Save();
                // Disconnecting and clearing _clock makes the next read, write or reset call
                // CreateDevice, which then uses the new settings. Write waits for a read, as the
                // cached values belong to the terminal read before.
                if (_clock != null)
                {
                    _clock.Disconnect();
                    _clock = null;
                }
                btnWrite.Enabled = false;
            }
            // Dispose runs whether or not the dialog was accepted, after its values have been
            // copied.
            f.Dispose();
        }


        /// <summary>
        /// Builds _clock from the saved settings.
        /// </summary>
        private void CreateDevice()
        {
            // TRTAddress and ProtocolType come from the saved settings, which btnWrite_Click
            // updates after changing them on the terminal, so a rebuilt Clock follows those
            // changes.
            _clock = new Clock(CreateConnection(), (ProtocolType)Settings.Default.ProtocolType,
                    Settings.Default.TRTAddress, ProtocolType.BSI4_Binary);
        }

        /// <summary>
        /// Opens the connection of the saved settings, for the clock and for FrmUpgrade.
        /// ConnectionType 0 means serial, and any other value means TCP/IP. Both connection types
        /// get the same 5000 and 1000 arguments.
        /// </summary>
        internal static Connection CreateConnection()
        {
            Connection connetion = null;

            if (Settings.Default.ConnectionType == 0)
            {
                connetion = new SerialConnection(
                    Settings.Default.SerialPort,
                    Settings.Default.SerialBaudRate,
                    (Parity)Settings.Default.SerialParity,
                    5000, 1000);
                // The serial link is opened here, and its rate is set again from the saved value
                // after Connect. The TCP/IP branch returns its connection without calling Connect.
                connetion.Connect();
                connetion.BaudRate = Settings.Default.SerialBaudRate;
            }
            else
                connetion = new TCPIPConnection(Settings.Default.IPAddress, Settings.Default.IPPort,
                        5000, 1000);
            return connetion;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadDeviceInfo();
        }

        private void ReadDeviceInfo()
        {
            // Clears errors from the last write and disables Write and Reset, so both stay off if
            // the connection test or the firmware check below fails.
            errorList.Visible = false;
            errorList.Items.Clear();
            btnWrite.Enabled = false;
            btnReset.Enabled = false;
            deviceInfo.Text = "Reading Device Parameters ...";
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Minimum = 0;
            // A Maximum of 21 matches the number of PerformStep calls when the model contains both
            // "rst" and "+" or "VMS". With neither, only 15 steps run, so the bar stops part way
            // before it is hidden.
            toolStripProgressBar1.Maximum = 21;
            toolStripProgressBar1.Step = 1;
            toolStripProgressBar1.Visible = true;
            // DoEvents lets the status text and the bar repaint, here and after each step, because
            // the device calls below run on the UI thread and block it.
            Application.DoEvents();
            if (_clock == null)
                CreateDevice();
            // If the connection test fails, only the status text changes, and Write and Reset stay
            // disabled.
            if (_clock.TestConnection())
            {
                string firmwareVer = _clock.GetFirmwareVersion();
                _deviceFirmwareVer = 0;
                // The first three characters of the version string are dropped and the trimmed
                // rest is parsed with the invariant culture, so '.' is the decimal point on any
                // locale. For example, a remainder of " 2.9" gives 2.9. An empty string or a
                // failed parse leaves 0, which the check below treats as too old.
                if (!string.IsNullOrEmpty(firmwareVer))
                {
                    //v2.7 is min
                    float.TryParse(firmwareVer.Substring(3, firmwareVer.Length - 3).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out _deviceFirmwareVer);
                }

                // Older or unreadable firmware ends the read after showing the model. Write and
                // Reset stay disabled and every control keeps what it showed before.
                if (_deviceFirmwareVer < 2.7)
                {
                    MessageBox.Show("Minimum supported version is 2.7");
                    deviceInfo.Text = "Device Model : " + _clock.GetModel() + "  Firmware Version :" + firmwareVer;
                    toolStripProgressBar1.Visible = false;
                    return;
                }

                string model = _clock.GetModel();
                // A model containing "rst" in any letter case selects the restaurant variant: the
                // repeat check becomes an Enable/Disable list, and the three Restaurant settings
                // are read and enabled.
                bool rst = model.ToLower().IndexOf("rst") >= 0;
                // A model containing "+" or "VMS" turns on reading and editing of the identify,
                // verify and free scan states.
                bool isEOS351 = model.IndexOf("+") >= 0 || model.IndexOf("VMS") >= 0;

                btnWrite.Enabled = true;
                btnReset.Enabled = true;

                toolStripProgressBar1.PerformStep();  Application.DoEvents();

                _deviceBaudRate = _clock.GetBaudRate();
                // List entries are strings, so the rate is looked up by its text: 9600 gives
                // "9600" at position 2. A rate that is not in the list gives -1, which clears the
                // selection, and btnWrite_Click then keeps the terminal's rate.
                baudRate.SelectedIndex = baudRate.Items.IndexOf(_deviceBaudRate.ToString());
                toolStripProgressBar1.PerformStep(); Application.DoEvents();

                _deviceProtocolType = _clock.GetProtocolType();
                // The protocol is looked up here by its enum name, but btnWrite_Click casts the
                // list position back to ProtocolType. The two lookups agree only while RS232 and
                // RS485 sit at positions equal to their enum values.
                protocolType.SelectedIndex = protocolType.Items.IndexOf(_deviceProtocolType.ToString());
                toolStripProgressBar1.PerformStep(); Application.DoEvents();

                _deviceTRT = _clock.GetTRT();
                trt.Text = _deviceTRT.ToString();
                toolStripProgressBar1.PerformStep(); Application.DoEvents();


                _deviceLanguage = _clock.GetLanguage();
                // Matched by exact text against PERSIAN, ENGLISH and ARABIC. Any other string
                // leaves no selection, which btnWrite_Click treats as unchanged.
                language.SelectedIndex = language.Items.IndexOf(_deviceLanguage);
                toolStripProgressBar1.PerformStep(); Application.DoEvents();

                _deviceCalendarType = _clock.GetCalendarType();
                // The enum value is used directly as the list position, so the Solar/Christ order
                // must follow the DateType values. The same rule holds for PCCheckType and
                // ClockIdFormat below.
                calendarType.SelectedIndex = (int)_deviceCalendarType;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();

                _deviceDayLightSaving = _clock.GetDayLightSaving();
                // Each Enable/Disable list maps true to position 0 and false to position 1, and
                // btnWrite_Click reads position 0 as true.
                dayLightSaving.SelectedIndex = _deviceDayLightSaving ? 0 : 1;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();


                // In the restaurant case the cached value is the list position (0 for enabled)
                // rather than a count, so both variants share _deviceReapetCheck.
                if (rst)
                {
                    _deviceReapetCheck = _clock.GetReapetCheckRestaurant() ? 0 : 1;
                    reapetCheckRestaurant.SelectedIndex = _deviceReapetCheck;
                }
                else
                {
                    _deviceReapetCheck = _clock.GetReapetCheck();
                    reapetCheck.Text = _deviceReapetCheck.ToString();
                }
                // Only one of the two repeat check controls is shown, and btnWrite_Click chooses
                // its branch from this visibility.
                reapetCheckRestaurant.Visible = rst;
                reapetCheck.Visible = !rst;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();

                _deviceValidityCheck = _clock.GetValidityCheck();
                validityCheck.SelectedIndex = _deviceValidityCheck ? 0 : 1;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();


                _devicePCCheck = _clock.GetPCCheckState();
                pcCheck.SelectedIndex = _devicePCCheck ? 0 : 1;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();

                _devicePCCheckType = _clock.GetPCCheckType();
                pcCheckType.SelectedIndex = (int)_devicePCCheckType;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();


                _deviceClockIdFormat = _clock.GetIdFromat();
                IdFormat.SelectedIndex = (int)_deviceClockIdFormat;
                toolStripProgressBar1.PerformStep();
                Application.DoEvents();

                // On other models these three fields and lists keep whatever they held before.
                if (isEOS351)
                {
                    _deviceIndentifyState = _clock.GetIndentifyState();
                    identifyState.SelectedIndex = _deviceIndentifyState ? 0 : 1;
                    toolStripProgressBar1.PerformStep(); Application.DoEvents();

                    _deviceVerifyState = _clock.GetVerifyState();
                    verifyState.SelectedIndex = _deviceVerifyState ? 0 : 1;
                    toolStripProgressBar1.PerformStep(); Application.DoEvents();

                    _deviceFreeScanState = _clock.GetFreeScanState();
                    freeScanState.SelectedIndex = _deviceFreeScanState ? 0 : 1;
                    toolStripProgressBar1.PerformStep(); Application.DoEvents();
                }

                identifyState.Enabled = isEOS351;
                identifyStateLabel.Enabled = isEOS351;
                verifyState.Enabled = isEOS351;
                verifyStateLabel.Enabled = isEOS351;


                // Free scan can be edited only when the model qualifies and identify is enabled.
                // btnWrite_Click skips free scan while this control is disabled.
                freeScanState.Enabled = isEOS351 && identifyState.SelectedIndex == 0;
                freeScanStateLabel.Enabled = freeScanState.Enabled;


                _deviceStandbyWait = _clock.GetStandbyWait();
                standbyWait.Text = _deviceStandbyWait.ToString();
                toolStripProgressBar1.PerformStep(); Application.DoEvents();

                // On other models these three fields and lists keep their earlier values.
                if (rst)
                {
                    
                    _devicePrintReceipt = _clock.GetPrintReceipt();
                    printReceipt.SelectedIndex = _devicePrintReceipt ? 0 : 1;
                    toolStripProgressBar1.PerformStep(); Application.DoEvents();

                    _deviceReserveState = _clock.GetReserveState();
                    reserveState.SelectedIndex = _deviceReserveState;
                    toolStripProgressBar1.PerformStep(); Application.DoEvents();

                    _devicePrint1ReceiptState = _clock.GetPrint1ReceiptState();
                    print1ReceiptState.SelectedIndex = _devicePrint1ReceiptState;
                    toolStripProgressBar1.PerformStep(); Application.DoEvents();
                }

                _deviceSetupPassword = _clock.GetSetupPassword();
                // The password is cached exactly as read, so an unchanged box is not written back.
                setupPassword.Text = _deviceSetupPassword;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();


                // On models without "rst", the Restaurant controls are disabled rather than
                // hidden. btnWrite_Click checks Enabled before it writes the reserve and print-1
                // states.
                printReceipt.Enabled = rst;
                printReceiptLabel.Enabled = rst;

                reserveState.Enabled = rst;
                ReserveStateLabel.Enabled = rst;

                print1ReceiptState.Enabled = rst;
                print1ReceiptStateLabel.Enabled = rst;

                deviceInfo.Text = "Device Model : " + model + "  Firmware Version :" + firmwareVer;
                toolStripProgressBar1.PerformStep(); Application.DoEvents();
            }
            else
                deviceInfo.Text = "Connection Error";

            // The bar is hidden after a completed read and also after a connection error.
            toolStripProgressBar1.Visible = false;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Kept so the model and version line can be restored after a write that reached the
            // terminal. A connection error replaces it instead.
            string statusText = deviceInfo.Text;
            deviceInfo.Text = "Writing Device Parameters ...";
            Application.DoEvents();
            // Builds the Clock again if new connection settings have dropped it.
            if (_clock == null)
                CreateDevice();
            errorList.Visible = false;
            errorList.Items.Clear();
            // Each setting below follows one pattern: compare with the cached value, send only if
            // different, repeat the same call once if the first returns false, then cache the
            // value on success or add a named entry to errorList.
            if (_clock.TestConnection())
            {

                //Language
                // A language missing from the list leaves the terminal's own.
                string text = this.language.SelectedIndex == -1 ? _deviceLanguage : this.language.Items[this.language.SelectedIndex].ToString();
                if (_deviceLanguage != text)
                {
                    if (_clock.SetLanguage(text))
                        _deviceLanguage = text;
                    else if (_clock.SetLanguage(text))
                        _deviceLanguage = text;
                    else
                        errorList.Items.Add("Error in SetLanguage");
                }

                //Calendar type
                DateType calendarType = (DateType)this.calendarType.SelectedIndex;
                if (_deviceCalendarType != calendarType)
                {
                    if (_clock.SetCalendarType(calendarType))
                        _deviceCalendarType = calendarType;
                    else if (_clock.SetCalendarType(calendarType))
                        _deviceCalendarType = calendarType;
                    else
                        errorList.Items.Add("Error in SetCalendarType");
                }

                //day light saving
                bool state = this.dayLightSaving.SelectedIndex == 0;
                // An empty selection (-1) counts as false, since only position 0 means true. The
                // same applies to every Enable/Disable list below.
                if (_deviceDayLightSaving != state)
                {
                    if (_clock.SetDayLightSaving(state))
                        _deviceDayLightSaving = state;
                    else if (_clock.SetDayLightSaving(state))
                        _deviceDayLightSaving = state;
                    else
                        errorList.Items.Add("Error in SetDayLightSaving");
                }

                //reapet check
                int number;
                // The visibility set by the last read tells whether this terminal uses the
                // restaurant list or the numeric box.
                if (reapetCheckRestaurant.Visible)
                {
                    number = reapetCheckRestaurant.SelectedIndex;
                    if (_deviceReapetCheck != number)
                    {
                        // Position 0 (Enable) is sent as true, and the position rather than the
                        // boolean is cached.
                        if (_clock.SetReapetCheckRestaurant(number == 0))
                            _deviceReapetCheck = number;
                        else if (_clock.SetReapetCheckRestaurant(number == 0))
                            _deviceReapetCheck = number;
                        else
                            errorList.Items.Add("Error in SetReapetCheckRestaurant");
                    }
                }
                else
                {
                    // Text that is not a whole number, such as an empty box or "abc", is replaced
                    // by 1 in the box and sent as 1. Standby wait and TRT below do the same.
                    if (!int.TryParse(this.reapetCheck.Text, out number))
                    {
                        this.reapetCheck.Text = "1";
                        number = 1;
                    }
                    if (_deviceReapetCheck != number)
                    {
                        if (_clock.SetReapetCheck(number))
                            _deviceReapetCheck = number;
                        else if (_clock.SetReapetCheck(number))
                            _deviceReapetCheck = number;
                        else
                            errorList.Items.Add("Error in SetReapetCheck");
                    }
                }

                //validity check
                state = this.validityCheck.SelectedIndex == 0;
                if (_deviceValidityCheck != state)
                {
                    if (_clock.SetValidityCheck(state))
                        _deviceValidityCheck = state;
                    else if (_clock.SetValidityCheck(state))
                        _deviceValidityCheck = state;
                    else
                        errorList.Items.Add("Error in SetValidityCheck");
                }

                //PC check
                state = this.pcCheck.SelectedIndex == 0;
                if (_devicePCCheck != state)
                {
                    if (_clock.SetPCCheckState(state))
                        _devicePCCheck = state;
                    else if (_clock.SetPCCheckState(state))
                        _devicePCCheck = state;
                    else
                        errorList.Items.Add("Error in SetPCCheck");
                }

                //PC check type
                PCCheckType pcCheckType = (PCCheckType)this.pcCheckType.SelectedIndex;
                if (_devicePCCheckType != pcCheckType)
                {
                    if (_clock.SetPCCheckType(pcCheckType))
                        _devicePCCheckType = pcCheckType;
                    else if (_clock.SetPCCheckType(pcCheckType))
                        _devicePCCheckType = pcCheckType;
                    else
                        errorList.Items.Add("Error in SetPCCheckType");
                }


                // Mirrors the read, which used the ClockIdFormat value as the position of ID35,
                // ID6H or ID8.
                ClockIdFormat idFormat = (ClockIdFormat)this.IdFormat.SelectedIndex;
                if (_deviceClockIdFormat != idFormat)
                {
                    if (_clock.SetIdFromat(idFormat))
                        _deviceClockIdFormat = idFormat;
                    else if (_clock.SetIdFromat(idFormat))
                        _deviceClockIdFormat = idFormat;
                    else
                        errorList.Items.Add("Error in SetIdFromat");
                }

                //Setup password
                text = this.setupPassword.Text;
                // The strings are compared exactly, so any edit is sent, including clearing the
                // box.
                if (_deviceSetupPassword != text)
                {
                    if (_clock.SetSetupPassword(text))
                        _deviceSetupPassword = text;
                    else if (_clock.SetSetupPassword(text))
                        _deviceSetupPassword = text;
                    else
                        errorList.Items.Add("Error in SetSetupPassword");
                }

                //Indentify state
                state = this.identifyState.SelectedIndex == 0;
                if (_deviceIndentifyState != state)
                {
                    if (_clock.SetIndentifyState(state))
                        _deviceIndentifyState = state;
                    else if (_clock.SetIndentifyState(state))
                        _deviceIndentifyState = state;
                    else
                        errorList.Items.Add("Error in SetIndentifyState");
                }

                //Verify state
                state = this.verifyState.SelectedIndex == 0;
                if (_deviceVerifyState != state)
                {
                    if (_clock.SetVerifyState(state))
                        _deviceVerifyState = state;
                    else if (_clock.SetVerifyState(state))
                        _deviceVerifyState = state;
                    else
                        errorList.Items.Add("Error in SetVerifyState");
                }

                //Free scan state
                if (freeScanState.Enabled)
                {
                    // Reached only while the free scan list is enabled, as set by the last read or
                    // by identifyState_SelectedIndexChanged.
                    state = this.freeScanState.SelectedIndex == 0;
                    if (_deviceFreeScanState != state)
                    {
                        if (_clock.SetFreeScanState(state))
                            _deviceFreeScanState = state;
                        else if (_clock.SetFreeScanState(state))
                            _deviceFreeScanState = state;
                        else
                            errorList.Items.Add("Error in SetFreeScanState");
                    }
                }

                //StandbyWaite
                if (!int.TryParse(this.standbyWait.Text, out number))
                {
                    this.standbyWait.Text = "1";
                    number = 1;
                }
                if (_deviceStandbyWait != number)
                {
                    if (_clock.SetStandbyWait(number))
                        _deviceStandbyWait = number;
                    else if (_clock.SetStandbyWait(number))
                        _deviceStandbyWait = number;
                    else
                        errorList.Items.Add("Error in SetStandbyWait");
                }


                //Reserve state
                if (reserveState.Enabled)
                {
                    // Position 1 (Reserve) is sent as true. The cache keeps the position, so the
                    // comparison is made between positions.
                    state = this.reserveState.SelectedIndex == 1;
                    if (_deviceReserveState != reserveState.SelectedIndex)
                    {
                        if (_clock.SetReserveState(state))
                            _deviceReserveState = reserveState.SelectedIndex;
                        else if (_clock.SetReserveState(state))
                            _deviceReserveState = reserveState.SelectedIndex;
                        else
                            errorList.Items.Add("Error in SetReserveState");
                    }
                }

                //PrintReceipt
                state = this.printReceipt.SelectedIndex == 0;
                // Position 0 (Enable) is sent as true.
                if (_devicePrintReceipt != state)
                {
                    if (_clock.SetPrintReceipt(state))
                        _devicePrintReceipt = state;
                    else if (_clock.SetPrintReceipt(state))
                        _devicePrintReceipt = state;
                    else
                        errorList.Items.Add("Error in SetPrintReceipt");
                }


                //Print1ReceiptState
                if (print1ReceiptState.Enabled)
                {
                    // Position 0 (Print 1) is sent as true and position 1 (Print All) as false. As
                    // with reserve state, the cache holds the position.
                    state = this.print1ReceiptState.SelectedIndex == 0;
                    if (_devicePrint1ReceiptState != print1ReceiptState.SelectedIndex)
                    {
                        if (_clock.SetPrint1ReceiptState(state))
                            _devicePrint1ReceiptState = print1ReceiptState.SelectedIndex;
                        else if (_clock.SetPrint1ReceiptState(state))
                            _devicePrint1ReceiptState = print1ReceiptState.SelectedIndex;
                        else
                            errorList.Items.Add("Error in SetPrint1ReceiptState");
                    }
                }

                //TRT Number
                if (!int.TryParse(this.trt.Text, out number))
                {
                    this.trt.Text = "1";
                    number = 1;
                }
                // TRT, protocol and baud rate are written after all the other settings. Each
                // success is also saved to Settings so that the next CreateDevice or
                // CreateConnection uses the new value.
                if (_deviceTRT != number)
                {
                    if (_clock.SetTRT(number))
                    {
                        _deviceTRT = number;
                        // Updating the live Clock's address lets the commands that follow reach
                        // the terminal at its new TRT number.
                        _clock.TRTAdress = _deviceTRT;
                        Settings.Default.TRTAddress = _deviceTRT;
                        Settings.Default.Save();
                    }
                    else if (_clock.SetTRT(number))
                    {
                        _deviceTRT = number;
                        _clock.TRTAdress = _deviceTRT;
                        Settings.Default.TRTAddress = _deviceTRT;
                        Settings.Default.Save();
                    }
                    else
                        errorList.Items.Add("Error in SetTRT");
                }


                //Protocol Type
                ProtocolType protocolType = (ProtocolType)this.protocolType.SelectedIndex;
                // The list position is cast to ProtocolType, and on success it is saved as an int
                // for CreateDevice to read.
                if (_deviceProtocolType != protocolType)
                {
                    if (_clock.SetProtocolType(protocolType))
                    {
                        _deviceProtocolType = protocolType;
                        Settings.Default.ProtocolType = (int)_deviceProtocolType;
                        Settings.Default.Save();
                    }
                    else if (_clock.SetProtocolType(protocolType))
                    {
                        _deviceProtocolType = protocolType;
                        Settings.Default.ProtocolType = (int)_deviceProtocolType;
                        Settings.Default.Save();
                    }
                    else
                        errorList.Items.Add("Error in SetProtocolType");
                }

                //Baud rate
                // A rate missing from the list leaves the terminal's own.
                if (baudRate.SelectedIndex == -1)
                    number = _deviceBaudRate;
                else if (!int.TryParse(baudRate.Items[baudRate.SelectedIndex].ToString(), out number))
                {
                    baudRate.SelectedIndex = 2;
                    number = 2;
                }
                if (_deviceBaudRate != number)
                {
                    if (_clock.SetBaudRate(number))
                    {
                        _deviceBaudRate = number;
                        // A new rate is saved as the serial rate that CreateConnection uses the
                        // next time it opens a port.
                        Settings.Default.SerialBaudRate = _deviceBaudRate;
                        Settings.Default.Save();
                    }
                    else if (_clock.SetBaudRate(number))
                    {
                        _deviceBaudRate = number;
                        Settings.Default.SerialBaudRate = _deviceBaudRate;
                        Settings.Default.Save();
                    }
                    else
                        errorList.Items.Add("Error in SetBaudRate");
                }


                // Any entry in errorList means at least one setting failed on both tries. The
                // settings that succeeded are already cached and, where shown above, saved.
                if (errorList.Items.Count == 0)
                    MessageBox.Show("Operation Completed Successfully", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("Operation Failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                deviceInfo.Text = statusText;
            }
            else
                deviceInfo.Text = "Connection Error";

            // The list is shown only when it has entries, after either outcome.
            errorList.Visible = errorList.Items.Count > 0;
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmUpgrade f = new FrmUpgrade();
            // Passes the cached firmware version. It is 0 before any read and after an empty or
            // unparseable version string.
            f.DeviceFirmwareVer = _deviceFirmwareVer;
            f.ShowDialog();
            f.Dispose();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // No connection test is made before Reset. The button itself is enabled only by a
            // successful read.
            if (_clock == null)
                CreateDevice();
            _clock.Reset();
        }

        private void identifyState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Position 0 (Enable) of identify allows free scan. This also runs when ReadDeviceInfo
            // changes the selection, before ReadDeviceInfo applies its own model check.
            freeScanState.Enabled = identifyState.SelectedIndex == 0;
            freeScanStateLabel.Enabled = freeScanState.Enabled;
        }
    }
}
