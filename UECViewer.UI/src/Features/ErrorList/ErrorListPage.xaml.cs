/*
 * Code-behind for a WPF UI page that stores the injected view model and binds the page to itself
 * so bindings can reach it.
 */
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace UECViewer.UI.Features.ErrorList;

public partial class ErrorListPage : Page, INavigableView<ErrorListPageViewModel>
{
    public ErrorListPageViewModel ViewModel { get; }

    public ErrorListPage(ErrorListPageViewModel viewModel)
    {
        ViewModel = viewModel;
        DataContext = this;

        InitializeComponent();
    }
}
