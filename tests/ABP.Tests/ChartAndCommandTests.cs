/*
 * Checks two pieces of view-model plumbing: the axes and series that GenerateCharts builds, and
 * BaseCommand. The chart test adds three axes and two series to one PlotModel and runs a full
 * update. It then checks that each series is bound to the right axis and that its extents match
 * its items. The command tests cover the action-only and parameter-plus-predicate constructors.
 */
using System.Collections.Generic;
using ABP.Model;
using ABP.ViewModel;
using OxyPlot;
using OxyPlot.Axes;
using Xunit;

namespace ABP.Tests
{
    public class ChartAndCommandTests
    {
        [Fact]
        public void SeriesPlotTheirItemsOnTheirOwnAxes()
        {
            var model = new PlotModel();
            var xAxis = GenerateCharts.GenerateXAxis();
            var pressureAxis = GenerateCharts.GeneratePressureAxis();
            var temperatureAxis = GenerateCharts.GenerateTemperatureAxis(AxisPosition.Right, true);
            var pressure = GenerateCharts.GeneratePressureSeries();
            var temperature = GenerateCharts.GenerateTemperatureSeries();
            model.Axes.Add(xAxis);
            model.Axes.Add(pressureAxis);
            model.Axes.Add(temperatureAxis);
            model.Series.Add(pressure);
            model.Series.Add(temperature);
            // Pressure spans Time 1 to 3 and Value 10 to 30, with the peak in the middle, so MaxY
            // must come from the whole list and not from the last item.
            pressure.ItemsSource = new List<ChartSeriesMaster>
            {
                new ChartSeriesMaster { Time = 1, Value = 10 },
                new ChartSeriesMaster { Time = 2, Value = 30 },
                new ChartSeriesMaster { Time = 3, Value = 20 }
            };
            // With a single point, min and max are equal on both axes (2 and 25), which shows the
            // temperature series reads only its own items.
            temperature.ItemsSource = new List<ChartSeriesMaster> { new ChartSeriesMaster { Time = 2, Value = 25 } };

            ((IPlotModel)model).Update(true);

            // These bindings exist only after Update(true), because it is the update that links
            // each series to its X and Y axes.
            Assert.Same(xAxis, pressure.XAxis);
            Assert.Same(pressureAxis, pressure.YAxis);
            Assert.Same(xAxis, temperature.XAxis);
            Assert.Same(temperatureAxis, temperature.YAxis);
            Assert.Equal("TEMPERATURE   (°F)", temperatureAxis.Title);
            // Expected order is MinX, MaxX, MinY, MaxY: Time 1 to 3 and Value 10 to 30.
            Assert.Equal(new[] { 1.0, 3, 10, 30 }, new[] { pressure.MinX, pressure.MaxX, pressure.MinY, pressure.MaxY });
            Assert.Equal(new[] { 2.0, 2, 25, 25 }, new[] { temperature.MinX, temperature.MaxX, temperature.MinY, temperature.MaxY });
        }

        [Fact]
        public void CommandWithAnActionRunsItAndCanAlwaysExecute()
        {
            int runs = 0;
            // The action takes no parameter, so whatever is passed to Execute is ignored and
            // CanExecute reports true even for null.
            var command = new BaseCommand(() => runs++);

            Assert.True(command.CanExecute(null));
            command.Execute(null);
            command.Execute("from the window");
            // One run for the null call and one for the string call gives 2.
            Assert.Equal(2, runs);
        }

        [Fact]
        public void CommandWithAParameterPassesItAndAsksThePredicate()
        {
            object passed = null;
            // The predicate casts the parameter to string, so "go" is accepted and any other
            // string is refused.
            var command = new BaseCommand(p => passed = p, p => (string)p == "go");

            Assert.True(command.CanExecute("go"));
            Assert.False(command.CanExecute("stop"));
            command.Execute("go");
            Assert.Equal("go", passed);
            // Execute does not ask the predicate: null would fail it, yet the action still runs
            // and sets passed back to null.
            command.Execute(null);
            Assert.Null(passed);
        }
    }
}
