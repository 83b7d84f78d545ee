/*
 * Gives SensorSelectionData a public parameterless constructor whose body runs no code.
 */
namespace ABP.ViewModel {
    using ABP.DataAccess;
    using ABP.Model;

    public partial class SensorSelectionData {
        public SensorSelectionData() {
        }
    }
}
