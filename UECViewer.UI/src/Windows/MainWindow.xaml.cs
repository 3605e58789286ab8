using System.Windows;
using UECViewer.UI.Features.ErrorList;

namespace UECViewer.UI.Windows;

public partial class MainWindow : Window
{
    public MainWindowViewModel ViewModel { get; }

    public MainWindow(MainWindowViewModel viewModel, ErrorListPage errorListPage)
    {
        ViewModel = viewModel;
        DataContext = this;

        InitializeComponent();

        // A Page needs a Window or a Frame as its parent.
        contentFrame.Navigate(errorListPage);
    }
}
