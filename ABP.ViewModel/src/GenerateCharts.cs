/*
 * Builds the OxyPlot axes and line series that the chart views share. Each factory call returns a
 * new object, so every chart owns its own axes and series, while colours, font and size come from
 * static fields. Series are attached to axes by string keys: the series' XAxisKey and YAxisKey
 * must equal the Key values set on the axes, which are "xAxis", "yPressure" and "yTemperature".
 * Data items bound to either series must expose Time and Value properties.
 */
using OxyPlot.Series;
using OxyPlot;
using OxyPlot.Axes;

namespace ABP.ViewModel
{
    public static class GenerateCharts
    {
        #region Private Members

        /// <summary>
        /// Each series and its axis share one colour, so users can tell which axis a line is
        /// measured against.
        /// </summary>
        private static OxyColor PressureColor = OxyColor.FromRgb(19, 155, 213);
        private static OxyColor TemperatureColor = OxyColor.FromRgb(255, 69, 0);
        private static string fontFamily = "Arial";
        private static double fontSize = 14;

        #endregion

        #region Public Methods

        public static LinearAxis GenerateXAxis()
        {
            LinearAxis xAxis = new LinearAxis();
            xAxis.Position = AxisPosition.Bottom;
            xAxis.MinorGridlineThickness = 0;
            xAxis.IsZoomEnabled = true;
            xAxis.Selectable = false;
            xAxis.IsPanEnabled = false;

            xAxis.FontSize = fontSize;
            xAxis.Font = fontFamily;
            xAxis.TitleFont = fontFamily;
            // Both series refer to this key through XAxisKey; changing it here without changing
            // them breaks the link.
            xAxis.Key = "xAxis";
            xAxis.MajorGridlineStyle = LineStyle.Dot;

            return xAxis;
        }

        public static LinearAxis GeneratePressureAxis()
        {
            LinearAxis pYAxis = new LinearAxis();
            pYAxis.Position = AxisPosition.Left;
            // GeneratePressureSeries links to this key through YAxisKey.
            pYAxis.Key = "yPressure";

            pYAxis.Title = "PRESSURE" + "   ";
            pYAxis.IsZoomEnabled = true;
            pYAxis.Selectable = false;

            pYAxis.FontSize = fontSize;
            pYAxis.AxislineStyle = OxyPlot.LineStyle.Automatic;
            pYAxis.AxislineThickness = 2;
            pYAxis.MinorTickSize = 0;
            pYAxis.IsPanEnabled = false;
            pYAxis.Font = fontFamily;
            pYAxis.TitleFont = fontFamily;
            pYAxis.TicklineColor = PressureColor;
            pYAxis.AxislineColor = PressureColor;
            pYAxis.MajorGridlineStyle = LineStyle.Dot;

            return pYAxis;
        }

        public static LinearAxis GenerateTemperatureAxis(AxisPosition objPosition, bool isFahrenheit)
        {
            LinearAxis tYAxis = new LinearAxis();
            tYAxis.Position = objPosition;
            // GenerateTemperatureSeries links to this key through YAxisKey.
            tYAxis.Key = "yTemperature";
            tYAxis.Title = "TEMPERATURE" + "   " + "(" + (isFahrenheit ? "°F" : "°C") + ")";
            tYAxis.IsZoomEnabled = true;
            tYAxis.Selectable = false;
            tYAxis.FontSize = fontSize;
            tYAxis.AxislineStyle = OxyPlot.LineStyle.Automatic;
            tYAxis.AxislineThickness = 2;
            tYAxis.MinorTickSize = 0;

            tYAxis.IsPanEnabled = false;
            tYAxis.Font = fontFamily;
            tYAxis.TitleFont = fontFamily;
            tYAxis.TicklineColor = TemperatureColor;
            tYAxis.AxislineColor = TemperatureColor;

            // Dotted gridlines are drawn only when the temperature axis is on the left, so a
            // right-hand temperature axis does not add a second grid over the pressure grid.
            if (objPosition == AxisPosition.Left)
            {
                tYAxis.MajorGridlineStyle = LineStyle.Dot;
            }
            return tYAxis;

        }

        public static LineSeries GeneratePressureSeries()
        {
            LineSeries pressureLineSeries = new LineSeries
            {
                StrokeThickness = 2
            };
            pressureLineSeries.Selectable = true;
            pressureLineSeries.Color = PressureColor;
            // These property names are read from each bound data item to get the X and Y values.
            pressureLineSeries.DataFieldX = "Time";
            pressureLineSeries.DataFieldY = "Value";
            pressureLineSeries.XAxisKey = "xAxis";
            pressureLineSeries.YAxisKey = "yPressure";
            // This lets the tracker show interpolated values between pressure samples, not only at
            // the sample points themselves.
            pressureLineSeries.CanTrackerInterpolatePoints = true;
            pressureLineSeries.TextColor = PressureColor;       

            return pressureLineSeries;
        }

        public static LineSeries GenerateTemperatureSeries()
        {
            LineSeries temperatureLineSeries = new LineSeries
            {
                StrokeThickness = 2
            };
            temperatureLineSeries.Selectable = true;
            temperatureLineSeries.Color = TemperatureColor;
            temperatureLineSeries.XAxisKey = "xAxis";
            temperatureLineSeries.YAxisKey = "yTemperature";
            temperatureLineSeries.DataFieldX = "Time";
            temperatureLineSeries.DataFieldY = "Value";                        
            temperatureLineSeries.TextColor = TemperatureColor;
            // OxyPlot merges points that lie closer together than this many screen units, which
            // keeps dense temperature data cheaper to draw.
            temperatureLineSeries.MinimumSegmentLength = 1;

            return temperatureLineSeries;
        }

        #endregion
    }
}
