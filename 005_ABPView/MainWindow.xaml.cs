using System.Windows;
using ABP.ViewModel.ViewModels;

namespace ABP.View
{
    /// <summary>
    /// The main window, bound to a SensorViewModel.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new SensorViewModel();
        }
    }
}
