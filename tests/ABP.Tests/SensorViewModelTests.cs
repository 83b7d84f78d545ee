/*
 * Checks that SensorViewModel cascades its choices: picking the PRESSURE type fills its series,
 * sampling-rate and averaging lists, and picking a series points PartNumberList at the shared
 * SensorSelectionData list itself.
 */
using System.Linq;
using ABP.ViewModel;
using ABP.ViewModel.ViewModels;
using Xunit;

namespace ABP.Tests
{
    public class SensorViewModelTests
    {
        [Fact]
        public void ChoosingATypeAndASeriesFillsTheListsBelowThem()
        {
            var viewModel = new SensorViewModel();
            viewModel.SelectedSensorType = viewModel.SensorTypeList.Single(t => t.KeyValue == "PRESSURE");
            Assert.Equal(new[] { "ABP", "MPR" }, viewModel.SensorSeriesList.Select(s => s.KeyValue));
            Assert.Equal("5", viewModel.SamplingRateList.Single().TextValue);
            Assert.Equal(new[] { 0, 5, 10 }, viewModel.AvgRateList.Select(r => r.AvgForRecords));

            viewModel.SelectedSensorSeries = viewModel.SensorSeriesList[0];
            Assert.Same(SensorSelectionData.PressurePartNumberList, viewModel.PartNumberList);
            Assert.Contains(viewModel.PartNumberList, p => p.PartNumber == "ABPDANT005PGAA5");
            // The list is static and shared, so it is cleared to keep it out of later tests.
            SensorSelectionData.PressurePartNumberList = null;
        }
    }
}
