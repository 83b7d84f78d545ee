/*
 * Holds one chart point as plain double fields: a series value, a time, a value and a minimum and
 * maximum. It has no base class, and its setters only store values.
 */
namespace ABP.Model
{
    public class ChartSeriesMaster
    {
        double plotSeries;
        
        double time;
        public double PlotSeries
        {
            get { return plotSeries; }
            set { plotSeries = value; }
        }
        public double Time
        {
            get { return time; }
            set { time = value; }
        }
        double value;

        public double Value
        {
            // The backing field has the same name as the setter's implicit value parameter, so
            // this. is needed to reach the field.
            get { return this.value; }
            set { this.value = value; }
        }

        double minValue;

        public double MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        double maxValue;

        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
    }
}
