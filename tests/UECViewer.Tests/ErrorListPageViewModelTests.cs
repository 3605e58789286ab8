/*
 * Checks that the date-range selection command writes only the start or end date named in its
 * arguments.
 */
using CommunityToolkit.Mvvm.Input;
using UECViewer.Shared.Services;
using UECViewer.Shared.Stores;
using UECViewer.UI.Features.ErrorList;
using UECViewer.UI.Shared.Controls;
using UECViewer.UI.Shared.Services;
using Xunit;

namespace UECViewer.Tests;

public class ErrorListPageViewModelTests
{
    [Fact]
    public void The_selection_command_sets_the_selected_start_or_end_date_it_is_given()
    {
        // The data service is never initialized; the selection command does not use it.
        var viewModel = new ErrorListPageViewModel(new DataService(), new MainWindowStore(), new EventHub());
        var start = new DateTimeOffset(2024, 3, 5, 6, 0, 0, TimeSpan.Zero);
        var end = start.AddHours(5);

        // The Timeline's dependency property holds exactly this type.
        var command = Assert.IsType<RelayCommand<SelectionChangedCommandArgs>>(viewModel.SelectionChangedCommand);
        command.Execute(new SelectionChangedCommandArgs { ChangedDate = ChangedDate.End, SelectedDate = end });
        // Setting the end date leaves the start date untouched.
        Assert.Null(viewModel.SelectedStartDate);
        command.Execute(new SelectionChangedCommandArgs { ChangedDate = ChangedDate.Start, SelectedDate = start });

        Assert.Equal(start, viewModel.SelectedStartDate);
        Assert.Equal(end, viewModel.SelectedEndDate);
    }
}
