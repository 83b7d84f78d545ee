/*
 * Drives a sensor session from a WPF window: cascading lists pick a sensor type, series, part and
 * rates, Connect opens and configures the device, and a dispatcher timer then polls it. Each
 * tick's samples go to the CSV log, to the running readouts in DeviceDetails and to two point
 * collections that feed the chart's line series. The timer, the coefficients and the elapsed-time
 * counter are set by Connect and read on every tick, so Connect must succeed before ticks mean
 * anything. Stop halts the timer and closes the device, and every command logs its own exceptions
 * instead of throwing them.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using ABP.DataAccess;
using ABP.Model;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace ABP.ViewModel.ViewModels
{
    /// <summary>
    /// The main window's view model: the selection lists, the log settings, Connect and Stop, the
    /// running values and the chart.
    /// </summary>
    public class SensorViewModel : BaseViewModel
    {
        #region Private Members

        /// <summary>
        /// Loaded once when the view model is built; the property has no setter, so the type list
        /// never changes afterwards.
        /// </summary>
        private ObservableCollection<ComboMaster> sensorTypeList = SensorSelectionData.GetSensorType();
        private ObservableCollection<ComboMaster> sensorSeriesList;
        private ObservableCollection<PartMaster> partNumberList;
        private ObservableCollection<SampleRateMaster> samplingRateList;
        private ObservableCollection<SampleRateMaster> avgRateList;
        private ComboMaster selectedSensorType;
        private ComboMaster selectedSensorSeries;
        private PartMaster selectedPart;
        private SampleRateMaster selectedSamplingRate;
        private SampleRateMaster selectedAvgRate;
        private DeviceMaster deviceDetails;
        private PlotModel chartModel;
        /// <summary>
        /// These two collections are the series' ItemsSource and are cleared rather than replaced,
        /// so every chart CreateChart builds binds to the same instances.
        /// </summary>
        private ObservableCollection<ChartSeriesMaster> pressurePoints = new ObservableCollection<ChartSeriesMaster>();
        private ObservableCollection<ChartSeriesMaster> temperaturePoints = new ObservableCollection<ChartSeriesMaster>();
        private DispatcherTimer timer;
        /// <summary>
        /// Filled by Connect and passed to both the header write and every tick's append, so the
        /// logged rows use the coefficients read at connect time.
        /// </summary>
        private Hashtable coefficients;
        /// <summary>
        /// Sum of the sample timestamps since the last Connect; an int holds about 24.8 days of
        /// milliseconds.
        /// </summary>
        private int elapsedMilliseconds;

        #endregion

        #region Constructor

        public SensorViewModel()
        {
            // AppendSensorDetails starts a new file once the current one reaches DefaultFileSize
            // KB, so it needs a value from the start; 100 is the least the validation accepts.
            deviceDetails = new DeviceMaster() { DataLogFolder = CommonMethods.CreateReportFolder(), DefaultFileSize = "100" };
            ConnectCommand = new BaseCommand(Connect);
            StopCommand = new BaseCommand(Stop);
            // Runs after deviceDetails is assigned because CreateChart reads its
            // IsFahrenheitSelected for the temperature axis.
            chartModel = CreateChart();
        }

        #endregion

        #region Properties

        public ICommand ConnectCommand { get; private set; }

        public ICommand StopCommand { get; private set; }

        public ObservableCollection<ComboMaster> SensorTypeList
        {
            get { return sensorTypeList; }
        }

        public ObservableCollection<ComboMaster> SensorSeriesList
        {
            get { return sensorSeriesList; }
            set { sensorSeriesList = value; OnPropertyChanged("SensorSeriesList"); }
        }

        public ObservableCollection<PartMaster> PartNumberList
        {
            get { return partNumberList; }
            set { partNumberList = value; OnPropertyChanged("PartNumberList"); }
        }

        public ObservableCollection<SampleRateMaster> SamplingRateList
        {
            get { return samplingRateList; }
            set { samplingRateList = value; OnPropertyChanged("SamplingRateList"); }
        }

        public ObservableCollection<SampleRateMaster> AvgRateList
        {
            get { return avgRateList; }
            set { avgRateList = value; OnPropertyChanged("AvgRateList"); }
        }

        /// <summary>
        /// Choosing a type lists its series and its sampling and averaging rows.
        /// </summary>
        public ComboMaster SelectedSensorType
        {
            get { return selectedSensorType; }
            set
            {
                selectedSensorType = value;
                OnPropertyChanged("SelectedSensorType");
                // A null choice filters on a null parent value, so the series and rate lists keep
                // only rows whose parent is null.
                string type = value == null ? null : value.KeyValue;
                // Each list is rebuilt as a new collection and raised through its setter, so the
                // bound combo boxes pick up the new contents.
                SensorSeriesList = new ObservableCollection<ComboMaster>(SensorSelectionData.GetSensorSeries().Where(s => s.ParentValue == type));
                SamplingRateList = new ObservableCollection<SampleRateMaster>(SensorSelectionData.GetSamplingRates().Where(r => r.ParentKeyValue == type));
                AvgRateList = new ObservableCollection<SampleRateMaster>(SensorSelectionData.GetAvgRates().Where(r => r.ParentKeyValue == type));
            }
        }

        /// <summary>
        /// Choosing a series lists its parts.
        /// </summary>
        public ComboMaster SelectedSensorSeries
        {
            get { return selectedSensorSeries; }
            set
            {
                selectedSensorSeries = value;
                OnPropertyChanged("SelectedSensorSeries");
                // An unknown or null series gives a null list, which leaves the part box empty.
                PartNumberList = GetPartNumbers(value == null ? null : value.KeyValue);
            }
        }

        public PartMaster SelectedPart
        {
            get { return selectedPart; }
            set { selectedPart = value; OnPropertyChanged("SelectedPart"); }
        }

        public SampleRateMaster SelectedSamplingRate
        {
            get { return selectedSamplingRate; }
            set { selectedSamplingRate = value; OnPropertyChanged("SelectedSamplingRate"); }
        }

        public SampleRateMaster SelectedAvgRate
        {
            get { return selectedAvgRate; }
            set { selectedAvgRate = value; OnPropertyChanged("SelectedAvgRate"); }
        }

        /// <summary>
        /// The log settings, the running values and the message.
        /// </summary>
        public DeviceMaster DeviceDetails
        {
            get { return deviceDetails; }
        }

        public PlotModel ChartModel
        {
            get { return chartModel; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Calls the series' builder and hands back the static list it fills.
        /// </summary>
        private static ObservableCollection<PartMaster> GetPartNumbers(string series)
        {
            // Each case fills a shared static list and returns that same instance. FSA returns its
            // list without calling a builder first.
            switch (series)
            {
                case "ABP": SensorSelectionData.GetPressurePartNumberList(); return SensorSelectionData.PressurePartNumberList;
                case "MPR": SensorSelectionData.GetMicroPressurePartNumberList(); return SensorSelectionData.PressurePartNumberListMPR;
                case "HPM": SensorSelectionData.GetHPMPartNumberList(); return SensorSelectionData.HPMPartNumbersList;
                case "FSA": return SensorSelectionData.ForceFSAPartNumberList;
                case "HIH6000": SensorSelectionData.GetHumidityPartNumberListHIH6000(); return SensorSelectionData.HumidityPartNumberList6000;
                case "HIH6100": SensorSelectionData.GetHumidityPartNumberListHIH6100(); return SensorSelectionData.HumidityPartNumberList6100;
                case "HIH7000": SensorSelectionData.GetHumidityPartNumberListHIH7000(); return SensorSelectionData.HumidityPartNumberList7000;
                case "HIH8000": SensorSelectionData.GetHumidityPartNumberListHIH8000(); return SensorSelectionData.HumidityPartNumberList8000;
                case "HIH9000": SensorSelectionData.GetHumidityPartNumberListHIH9000(); return SensorSelectionData.HumidityPartNumberList9000;
                default: return null;
            }
        }

        /// <summary>
        /// Builds the chart: time axis, pressure axis and series, temperature axis and series.
        /// </summary>
        private PlotModel CreateChart()
        {
            PlotModel model = new PlotModel();
            model.Axes.Add(GenerateCharts.GenerateXAxis());
            model.Axes.Add(GenerateCharts.GeneratePressureAxis());
            // The unit is fixed when the axis is built, so a change to IsFahrenheitSelected shows
            // on the axis only after the next Connect rebuilds the chart.
            model.Axes.Add(GenerateCharts.GenerateTemperatureAxis(AxisPosition.Right, deviceDetails.IsFahrenheitSelected));
            LineSeries pressureSeries = GenerateCharts.GeneratePressureSeries();
            pressureSeries.ItemsSource = pressurePoints;
            model.Series.Add(pressureSeries);
            LineSeries temperatureSeries = GenerateCharts.GenerateTemperatureSeries();
            temperatureSeries.ItemsSource = temperaturePoints;
            model.Series.Add(temperatureSeries);
            return model;
        }

        /// <summary>
        /// Opens and configures the chosen part, starts its CSV file, builds the chart in the
        /// temperature unit chosen and starts reading.
        /// </summary>
        private void Connect()
        {
            try
            {
                // The wait cursor is disposed when the block ends, including the early returns
                // after a failed initialize or configure.
                using (new WaitCursor())
                {
                    deviceDetails.DisplayMessage = string.Empty;
                    // The sensor type is selected before the average rate is set and before
                    // initialize, so both apply to that sensor. A missing type, part or rate
                    // choice throws here or below, and the catch only logs it.
                    DeviceInterface.SelectSensor(selectedSensorType.KeyValue);
                    DeviceInterface.iAvgRate = selectedAvgRate.AvgForRecords;
                    int result = DeviceInterface.Sensor_Initialize(selectedPart.PartNumber);
                    // Any non-zero code counts as a failure. It is shown to the user, and no file
                    // is started and no timer is started.
                    if (result != 0)
                    {
                        deviceDetails.DisplayMessage = "Sensor initialize failed (code " + result + ").";
                        return;
                    }
                    // TextValue must be a whole number; text such as "10 Hz" makes Convert.ToInt32
                    // throw, and the catch logs it.
                    deviceDetails.SamplingRate = Convert.ToInt32(selectedSamplingRate.TextValue);
                    deviceDetails.SamplingRateText = selectedSamplingRate.TextValue;
                    result = DeviceInterface.Sensor_Config(deviceDetails.SamplingRate);
                    if (result != 0)
                    {
                        deviceDetails.DisplayMessage = "Sensor configure failed (code " + result + ").";
                        return;
                    }
                    Hashtable details = DeviceInterface.GetAllDeviceDetails();
                    // When no details come back, SerialNumber keeps whatever value it had before.
                    if (details != null)
                    {
                        deviceDetails.SerialNumber = Convert.ToString(details["SerialNumber"]);
                    }
                    coefficients = DeviceInterface.GetAllCoefficients();
                    deviceDetails.FirstAxisTitle = selectedSensorType.KeyValue;
                    deviceDetails.DataPressureUnits = selectedPart.PressureUnits;
                    // Runs before the timer starts, so the file is written before any tick appends
                    // to it.
                    CommonMethods.WriteSensorDetails(deviceDetails, selectedPart.PartNumber, coefficients);
                    elapsedMilliseconds = 0;
                    pressurePoints.Clear();
                    temperaturePoints.Clear();
                    // The point lists are emptied first, so the new chart starts with no points.
                    // The property change makes the view rebind to the new PlotModel.
                    chartModel = CreateChart();
                    OnPropertyChanged("ChartModel");
                    // The timer ticks on the UI thread, so the tick handler can change the bound
                    // collections and readouts directly.
                    timer = new DispatcherTimer() { Interval = TimeSpan.FromMilliseconds(selectedSamplingRate.MillSecondsToRead) };
                    timer.Tick += ReadSensor;
                    timer.Start();
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Connect");
            }
        }

        /// <summary>
        /// Each tick: reads the samples, logs them, shows the last one and adds them to the chart.
        /// </summary>
        private void ReadSensor(object sender, EventArgs e)
        {
            try
            {
                int[] timeStamp, temperatureADC, pressureADC;
                double[] temperatureData, pressureData;
                string arraySize;
                int len1, len2, len3, len4, len5, len6;
                DeviceInterface.Sensor_Read(out timeStamp, out temperatureADC, out temperatureData, out pressureADC, out pressureData, out arraySize, out len1, out len2, out len3, out len4, out len5, out len6);
                // The reported size, not the lengths of the arrays, bounds the loop. A size of 0
                // adds no points, but the append and the redraw still run.
                int count = Convert.ToInt32(arraySize);
                CommonMethods.AppendSensorDetails(deviceDetails, selectedPart.PartNumber, timeStamp, temperatureADC, pressureADC, temperatureData, pressureData, count, coefficients);
                for (int i = 0; i < count; i++)
                {
                    // Timestamps are added as gaps between samples. For example, gaps of 10, 10
                    // and 10 give 10, 20 and 30 ms, plotted at 0.01, 0.02 and 0.03 s.
                    elapsedMilliseconds += timeStamp[i];
                    // Only the chart and the readout are converted; the logged data is passed to
                    // the append before this conversion.
                    double temperature = deviceDetails.IsFahrenheitSelected ? CommonMethods.ConvertCelsiusToFahrenheit(temperatureData[i]) : temperatureData[i];
                    pressurePoints.Add(new ChartSeriesMaster() { Time = elapsedMilliseconds / 1000.0, Value = pressureData[i] });
                    temperaturePoints.Add(new ChartSeriesMaster() { Time = elapsedMilliseconds / 1000.0, Value = temperature });
                    // The readouts are overwritten on every pass, so the last sample of the tick
                    // is the one shown.
                    deviceDetails.RunningTime = TimeSpan.FromMilliseconds(elapsedMilliseconds).ToString(@"hh\:mm\:ss");
                    deviceDetails.RunningPressure = Convert.ToString(pressureData[i]);
                    deviceDetails.RunningTemperature = Convert.ToString(temperature);
                }
                // Passing true makes the plot reread its ItemsSource collections; doing this once
                // per tick redraws after all the tick's points are added.
                chartModel.InvalidatePlot(true);
            }
            catch (Exception ex)
            {
                // The exception is logged and the timer keeps running, so the next tick reads
                // again.
                WriteLog(ex, "ReadSensor");
            }
        }

        /// <summary>
        /// Stops reading and closes the sensor.
        /// </summary>
        private void Stop()
        {
            try
            {
                // The null check covers Stop being pressed before any Connect. Sensor_Close is
                // called either way.
                timer?.Stop();
                DeviceInterface.Sensor_Close();
            }
            catch (Exception ex)
            {
                WriteLog(ex, "Stop");
            }
        }

        #endregion
    }
}
