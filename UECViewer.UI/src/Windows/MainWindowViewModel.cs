using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using UECViewer.Shared.Stores;
using Wpf.Ui.Controls;
using System.Reactive.Linq;

namespace UECViewer.UI.Windows;

public partial class MainWindowViewModel : ObservableObject {
    private MainWindowStore _store;

    private const string _titlePrefix = "UEC Viewer - Northwind Instruments, Imaging Lab";

    [ObservableProperty]
    private bool _loading;

    [ObservableProperty] 
    private string _applicationTitle = _titlePrefix;

    [ObservableProperty] 
    private ObservableCollection<object> _menuItems = [];

    public string Copyright { get; } =
        FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly()!.Location)?.LegalCopyright ?? "";

    public MainWindowViewModel(MainWindowStore store) {
        _store = store;

        // ObserveOnDispatcher delivers each store value on the UI dispatcher, so the generated
        // Loading setter notifies bindings on that thread.
        _store.Loading
            .ObserveOnDispatcher()
            .Subscribe(x => Loading = x);
    }
}
