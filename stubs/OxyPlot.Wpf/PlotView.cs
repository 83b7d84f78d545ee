// Stand-in for OxyPlot.Wpf's PlotView, which the package registry does not serve. It is written
// from what MainWindow uses: a control with a bindable Model of type OxyPlot.PlotModel. It holds
// the model and draws nothing.
using System.Windows;
using System.Windows.Controls;
using OxyPlot;

namespace OxyPlot.Wpf
{
    /// <summary>
    /// A control that holds the chart's PlotModel; it does not render it.
    /// </summary>
    public class PlotView : Control
    {
        /// <summary>
        /// The Model dependency property, so the window can bind it.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(PlotModel), typeof(PlotView));

        /// <summary>
        /// Gets or sets the chart's model.
        /// </summary>
        public PlotModel Model
        {
            get { return (PlotModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
    }
}
