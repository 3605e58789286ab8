// Stands for WPF-UI's Wpf.Ui.Controls.INavigableView<T>, with only the member the viewer uses.
namespace Wpf.Ui.Controls;

public interface INavigableView<out T>
{
    T ViewModel { get; }
}
