/*
 * Supplies fixed sample values shaped like the runtime view model, nested under a ViewModel
 * property, for design-time binding.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Wpf.Ui.Controls;

using System.Collections.ObjectModel;

namespace UECViewer.UI.Windows;

public class MainWindowViewModelDesignWrapper : ObservableObject{
    public MainWindowViewModelDesign ViewModel { get; set; } = new();
}

public class MainWindowViewModelDesign : ObservableObject {
    public bool Loading { get; set; } = false;

    /// <summary>
    /// The title adds a suffix that the runtime title lacks.
    /// </summary>
    public string ApplicationTitle { get; set; } = $"UEC Viewer - Northwind Instruments, Imaging Lab (Field mode)";

    public ObservableCollection<object> MenuItems { get; set; } = [];
}
