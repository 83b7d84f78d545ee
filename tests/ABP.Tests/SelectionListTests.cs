using System.Linq;
using ABP.Model;
using ABP.ViewModel;
using Xunit;

namespace ABP.Tests
{
    public class SelectionListTests
    {
        [Fact]
        public void SensorTypesStartWithTheSelectPrompt()
        {
            var types = SensorSelectionData.GetSensorType();
            Assert.Equal(new[] { "", "PRESSURE", "HUMIDITY", "FORCE", "HPM" }, types.Select(t => t.KeyValue));
        }
    }
}
