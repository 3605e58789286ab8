/*
 * Draws a strip of notification activity between StartDate and EndDate and lets the user pick a
 * sub-range with two draggable thumbs. UpdateItems splits the date range into one slice per pixel
 * of control width. It counts the time-sorted notifications in each slice into the shared _ticks
 * list and paints each slice as one column of a bitmap. Thumb positions map to and from tick
 * indexes: selected dates place the thumbs, and releasing a dragged thumb reports its tick's
 * timestamp through SelectionChangedCommand. Template parts are looked up in Loaded, and the
 * update methods return early until then.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using CommunityToolkit.Mvvm.Input;
using UECViewer.UI.Shared.Models;
using UECViewer.UI.Shared.Utils;

namespace UECViewer.UI.Shared.Controls;

public partial class Timeline
{
    /// <summary>
    /// Replacing the collection rebuilds the ticks and moves the change subscription from the old
    /// collection to the new one.
    /// </summary>
    public static readonly DependencyProperty NotificationsProperty = DependencyProperty.Register(
        nameof(Notifications), typeof(ReadOnlyObservableCollection<UECNotification>), typeof(Timeline),
        new PropertyMetadata(null, NotificationsChangedCallback));

    public static readonly DependencyProperty SelectionChangedCommandProperty = DependencyProperty.Register(
        nameof(SelectionChangedCommand), typeof(RelayCommand<SelectionChangedCommandArgs>), typeof(Timeline),
        new PropertyMetadata(null));

    /// <summary>
    /// StartDate and EndDate share one callback because the timestamp of every tick depends on both
    /// of them.
    /// </summary>
    public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register(
        nameof(StartDate), typeof(DateTimeOffset?), typeof(Timeline),
        new PropertyMetadata(null, SelectedDateChangedCallback));

    public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register(
        nameof(EndDate), typeof(DateTimeOffset?), typeof(Timeline),
        new PropertyMetadata(null, SelectedDateChangedCallback));

    /// <summary>
    /// A selected date only moves its thumb. The overlay and the date label follow through the
    /// Canvas.Left watcher set up in Loaded.
    /// </summary>
    public static readonly DependencyProperty SelectedStartDateProperty = DependencyProperty.Register(
        nameof(SelectedStartDate), typeof(DateTimeOffset?), typeof(Timeline),
        new PropertyMetadata(null, SelectedStartDateChangedCallback));

    public static readonly DependencyProperty SelectedEndDateProperty = DependencyProperty.Register(
        nameof(SelectedEndDate), typeof(DateTimeOffset?), typeof(Timeline),
        new PropertyMetadata(null, SelectedEndDateChangedCallback));

    /// <summary>
    /// Template parts stay null until Loaded finds them, and the methods below check for that.
    /// </summary>
    private Image? _itemContainer;
    private Panel? _thumbContainer;
    private Rectangle? _leftOverlay;
    private Rectangle? _rightOverlay;
    private Panel? _leftThumb;
    private Panel? _rightThumb;
    private TextBlock? _leftDateTextBlock;
    private TextBlock? _rightDateTextBlock;
    private double _thumbWidth;
    /// <summary>
    /// The thumb offsets convert between a thumb's Canvas.Left and its logical position. With a 10
    /// px thumb, the left offset is 7.5 and the right offset is 2.5, so the two logical points sit
    /// 2.5 px on either side of each thumb's centre.
    /// </summary>
    private double _leftThumbOffset;
    private double _rightThumbOffset;
    /// <summary>
    /// This is the whole control's width truncated to an int. UpdateItems uses it as the number of
    /// slices, so it is also the bitmap width.
    /// </summary>
    private double _itemContainerWidth;
    /// <summary>
    /// This is the scale for all thumb positions and tick-index mapping. It is kept in step by
    /// ThumbContainer_SizeChanged.
    /// </summary>
    private double _thumbContainerWidth;
    /// <summary>
    /// Holds the pending deferred resize update, so that the next size change can cancel it.
    /// </summary>
    private CancellationTokenSource? _cts;
    /// <summary>
    /// The drag start state is shared by both thumbs, since mouse capture allows only one drag at a
    /// time.
    /// </summary>
    private double _mousePointerStartX;
    private double _thumbStartX;

    public ReadOnlyObservableCollection<UECNotification>? Notifications
    {
        get => (ReadOnlyObservableCollection<UECNotification>)GetValue(NotificationsProperty);
        set => SetValue(NotificationsProperty, value);
    }

    public RelayCommand<SelectionChangedCommandArgs>? SelectionChangedCommand
    {
        get => (RelayCommand<SelectionChangedCommandArgs>)GetValue(SelectionChangedCommandProperty);
        set => SetValue(SelectionChangedCommandProperty, value);
    }

    public DateTimeOffset? StartDate
    {
        get => (DateTimeOffset?)GetValue(StartDateProperty);
        set => SetValue(StartDateProperty, value);
    }

    public DateTimeOffset? EndDate
    {
        get => (DateTimeOffset?)GetValue(EndDateProperty);
        set => SetValue(EndDateProperty, value);
    }

    public DateTimeOffset? SelectedStartDate
    {
        get => (DateTimeOffset?)GetValue(SelectedStartDateProperty);
        set => SetValue(SelectedStartDateProperty, value);
    }

    public DateTimeOffset? SelectedEndDate
    {
        get => (DateTimeOffset?)GetValue(SelectedEndDateProperty);
        set => SetValue(SelectedEndDateProperty, value);
    }

    /// <summary>
    /// These are logical positions in thumb-container coordinates. SetLeftThumbPosition and
    /// SetRightThumbPosition subtract the same offsets, so a value written there reads back
    /// unchanged here.
    /// </summary>
    private double LeftThumbPosition => Canvas.GetLeft(_leftThumb) + _leftThumbOffset;
    private double RightThumbPosition => Canvas.GetLeft(_rightThumb) + _rightThumbOffset;

    /// <summary>
    /// Holds one tick per slice in time order. UpdateItems replaces it, and the thumb mapping reads
    /// it.
    /// </summary>
    private List<Tick> _ticks = new();
    /// <summary>
    /// Starts at MinValue, so the first size change always takes the immediate branch.
    /// </summary>
    private DateTime _lastSizeChange = DateTime.MinValue;

    public Timeline()
    {
        InitializeComponent();

        // A size change before Loaded still records the width, but UpdateItems returns early
        // because the bitmap part is not found yet.
        SizeChanged += Timeline_SizeChanged;
        Loaded += Timeline_Loaded;
    }

    /// <summary>
    /// The `!` uses below mean that a template without leftThumb or thumbContainer throws here.
    /// </summary>
    private void Timeline_Loaded(object sender, RoutedEventArgs e)
    {
        _itemContainer = Template.FindName("itemContainer", this) as Image;
        _thumbContainer = Template.FindName("thumbContainer", this) as Panel;
        _leftOverlay = Template.FindName("leftOverlay", this) as Rectangle;
        _rightOverlay = Template.FindName("rightOverlay", this) as Rectangle;
        _leftThumb = Template.FindName("leftThumb", this) as Panel;
        _rightThumb = Template.FindName("rightThumb", this) as Panel;
        _leftDateTextBlock = Template.FindName("leftDateTextBlock", this) as TextBlock;
        _rightDateTextBlock = Template.FindName("rightDateTextBlock", this) as TextBlock;

        // The thumb width is read once, so the offsets do not follow later changes to the thumb's
        // size.
        _thumbWidth = _leftThumb!.ActualWidth;
        _leftThumbOffset = _thumbWidth / 2 + 2.5;
        _rightThumbOffset = _thumbWidth / 2 - 2.5;

        _thumbContainerWidth = _thumbContainer!.ActualWidth;
        _thumbContainer.SizeChanged += ThumbContainer_SizeChanged;

        // Watches each thumb's Canvas.Left, so any move is mirrored in its overlay and date label.
        // That covers drags, state updates and resizes alike, without each caller having to do it.
        var descriptor = DependencyPropertyDescriptor.FromProperty(Canvas.LeftProperty, typeof(Rectangle));
        descriptor.AddValueChanged(_leftThumb, (_, _) =>
        {
            UpdateLeftOverlay();
            UpdateLeftThumbDate();
        });
        descriptor.AddValueChanged(_rightThumb, (_, _) =>
        {
            UpdateRightOverlay();
            UpdateRightThumbDate();
        });

        // Repeats the work that property callbacks skipped before the template parts existed.
        // Ticks must be built first, because thumb placement and labels read them.
        UpdateItems(this, Notifications);
        UpdateThumbsFromState();
        UpdateThumbDates();
    }

    private void UpdateThumbDates()
    {
        UpdateLeftThumbDate();
        UpdateRightThumbDate();
    }

    /// <summary>
    /// The label is cleared when there are no ticks, for example while StartDate or EndDate is
    /// unset.
    /// </summary>
    private void UpdateLeftThumbDate()
    {
        if (_leftDateTextBlock == null)
        {
            return;
        }

        var date = GetDateFromThumb(Thumb.Left);
        _leftDateTextBlock.Text = date.HasValue ? date.Value.ToDateTimeString() : "";
    }

    private void UpdateRightThumbDate()
    {
        if (_rightDateTextBlock == null)
        {
            return;
        }

        var date = GetDateFromThumb(Thumb.Right);
        _rightDateTextBlock.Text = date.HasValue ? date.Value.ToDateTimeString() : "";
    }

    /// <summary>
    /// The ticks are rebuilt before the thumbs are re-placed, because placement searches the new
    /// ticks.
    /// </summary>
    private static void SelectedDateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not Timeline timeline)
        {
            return;
        }

        UpdateItems(timeline, timeline.Notifications);
        timeline.UpdateThumbsFromState();
        timeline.UpdateThumbDates();
    }

    private static void SelectedStartDateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not Timeline timeline)
        {
            return;
        }

        // Uses the new value from the event arguments, which matches what the property now holds.
        timeline.UpdateLeftThumbFromState(e.NewValue as DateTimeOffset?);
    }

    private static void SelectedEndDateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not Timeline timeline)
        {
            return;
        }

        timeline.UpdateRightThumbFromState(e.NewValue as DateTimeOffset?);
    }

    private DateTimeOffset? GetDateFromThumb(Thumb thumb)
    {
        if (_ticks.Count == 0)
        {
            return null;
        }

        // Maps a pixel position to a tick index by proportion and truncation. For example,
        // position 400 on an 800-wide canvas with 800 ticks gives (int)(0.5*799)=399. Position
        // equals container width only at the far right, which gives the last index. The added
        // millionth keeps a position placed from a tick from reading back as the one before, and
        // a thumb off either end of the canvas reads as the nearest end tick.
        var tickIdx = (int)((thumb == Thumb.Left ? LeftThumbPosition : RightThumbPosition) / _thumbContainerWidth *
                            (_ticks.Count - 1) + 1e-6);

        return _ticks[Math.Clamp(tickIdx, 0, _ticks.Count - 1)].Timestamp;
    }

    /// <summary>
    /// The thumb's date is only reported through SelectionChangedCommand. SelectedStartDate is not
    /// written here, so the thumb is re-placed only if the command's handler sets that property.
    /// </summary>
    private void SetSelectedStartDateFromThumbPosition()
    {
        if (_ticks.Count == 0)
        {
            return;
        }

        var date = GetDateFromThumb(Thumb.Left);
        if (!date.HasValue)
        {
            return;
        }

        if (SelectionChangedCommand != null)
        {
            SelectionChangedCommand.Execute(new SelectionChangedCommandArgs
            {
                ChangedDate = ChangedDate.Start,
                SelectedDate = date.Value,
            });
        }
    }

    private void SetSelectedEndDateFromThumbPosition()
    {
        if (_ticks.Count == 0)
        {
            return;
        }

        var date = GetDateFromThumb(Thumb.Right);
        if (!date.HasValue)
        {
            return;
        }

        if (SelectionChangedCommand != null)
        {
            SelectionChangedCommand.Execute(new SelectionChangedCommandArgs
            {
                ChangedDate = ChangedDate.End,
                SelectedDate = date.Value,
            });
        }
    }

    /// <summary>
    /// Without the flag, the left thumb stays inside the canvas and at least 30 px left of the
    /// right thumb. For example, with the right thumb at 200, a request for 190 becomes 170. With
    /// the flag, only the canvas bounds apply.
    /// </summary>
    private void SetLeftThumbPosition(double xCoordinateOnCanvas, bool ignoreRightThumbPosition = false)
    {
        if (_leftThumb == null)
        {
            return;
        }

        // The Max is applied before the Min, so the right-thumb limit takes precedence over the
        // lower bound of 0.
        var leftThumbPosition = xCoordinateOnCanvas;
        leftThumbPosition = Math.Max(leftThumbPosition, 0);
        if (ignoreRightThumbPosition)
        {
            leftThumbPosition = Math.Min(leftThumbPosition, _thumbContainerWidth);
        }
        else
        {
            leftThumbPosition = Math.Min(leftThumbPosition, RightThumbPosition - 30);
        }

        Canvas.SetLeft(_leftThumb, leftThumbPosition - _leftThumbOffset);
    }

    /// <summary>
    /// Mirrors SetLeftThumbPosition. The canvas width caps the position first, then the floor is
    /// either 0 or 30 px right of the left thumb.
    /// </summary>
    private void SetRightThumbPosition(double xCoordinateOnCanvas, bool ignoreLeftThumbPosition = false)
    {
        if (_rightThumb == null)
        {
            return;
        }

        var rightThumbPosition = xCoordinateOnCanvas;
        rightThumbPosition = Math.Min(rightThumbPosition, _thumbContainerWidth);
        if (ignoreLeftThumbPosition)
        {
            rightThumbPosition = Math.Max(rightThumbPosition, 0);
        }
        else
        {
            rightThumbPosition = Math.Max(rightThumbPosition, LeftThumbPosition + 30);
        }

        Canvas.SetLeft(_rightThumb, rightThumbPosition - _rightThumbOffset);
    }

    /// <summary>
    /// The left thumb is placed first because the right thumb's null and after-range paths clamp
    /// against the new left position. The slice placements pass the ignore flag, so two dates in
    /// the same or adjacent slices can put the thumbs closer than 30 px.
    /// </summary>
    private void UpdateThumbsFromState()
    {
        UpdateLeftThumbFromState(SelectedStartDate);
        UpdateRightThumbFromState(SelectedEndDate);
    }

    /// <summary>
    /// Dates before the first tick go to 0, and dates after the last tick go to the far right.
    /// Otherwise the thumb goes to the start of the slice that contains the date. With 800 ticks on
    /// an 800 px canvas, slice 399 gives 399/799*800 ≈ 399.5, which GetDateFromThumb reads back as
    /// index 399.
    /// </summary>
    private void UpdateLeftThumbFromState(DateTimeOffset? selectedStartDate)
    {
        if (!selectedStartDate.HasValue || _ticks.Count == 0)
        {
            // An unset date or empty ticks put the thumb at 0, still kept 30 px left of the right
            // thumb.
            SetLeftThumbPosition(0);
            return;
        }

        if (selectedStartDate > _ticks[^1].Timestamp)
        {
            SetLeftThumbPosition(_thumbContainerWidth, true);
            return;
        }

        if (selectedStartDate < _ticks.First().Timestamp)
        {
            SetLeftThumbPosition(0, true);
            return;
        }

        for (var i = 0; i < _ticks.Count - 1; i++)
        {
            if (selectedStartDate >= _ticks[i].Timestamp && selectedStartDate < _ticks[i + 1].Timestamp)
            {
                var leftThumbPosition = ((double)i / (_ticks.Count - 1)) * _thumbContainerWidth;
                SetLeftThumbPosition(leftThumbPosition, true);
                return;
            }
        }
    }

    /// <summary>
    /// Mirrors UpdateLeftThumbFromState, except that an unset date or a date after the range goes
    /// to the far right while keeping the 30 px gap from the left thumb.
    /// </summary>
    private void UpdateRightThumbFromState(DateTimeOffset? selectedEndDate)
    {
        if (!selectedEndDate.HasValue || _ticks.Count == 0)
        {
            SetRightThumbPosition(_thumbContainerWidth);
            return;
        }

        if (selectedEndDate > _ticks[^1].Timestamp)
        {
            SetRightThumbPosition(_thumbContainerWidth);
            return;
        }

        if (selectedEndDate < _ticks.First().Timestamp)
        {
            SetRightThumbPosition(0, true);
            return;
        }

        for (var i = 0; i < _ticks.Count - 1; i++)
        {
            if (selectedEndDate >= _ticks[i].Timestamp && selectedEndDate < _ticks[i + 1].Timestamp)
            {
                // The right thumb also lands on the start of its slice, not the end.
                var rightThumbPosition = ((double)i / (_ticks.Count - 1)) * _thumbContainerWidth;
                SetRightThumbPosition(rightThumbPosition, true);
                return;
            }
        }
    }

    /// <summary>
    /// The left overlay spans from 0 to the left thumb's centre and never goes below zero width.
    /// </summary>
    private void UpdateLeftOverlay()
    {
        if (_leftThumb == null)
        {
            return;
        }

        var width = Canvas.GetLeft(_leftThumb) + _thumbWidth / 2;
        _leftOverlay!.Width = Math.Max(width, 0);
    }

    /// <summary>
    /// The right overlay spans from the right thumb's centre to the canvas end. For example, with
    /// an 800 px container, Canvas.Left 595 and a 10 px thumb, the centre is 600, so the overlay is
    /// 200 px wide.
    /// </summary>
    private void UpdateRightOverlay()
    {
        if (_rightThumb == null)
        {
            return;
        }

        var left = Canvas.GetLeft(_rightThumb) + _thumbWidth / 2;
        _rightOverlay!.Width = Math.Max(_thumbContainerWidth - left, 0);
    }

    /// <summary>
    /// Only the thumbs are re-placed from the selected dates here. The ticks are rebuilt by
    /// Timeline_SizeChanged from the control's own width.
    /// </summary>
    private void ThumbContainer_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        _thumbContainerWidth = e.NewSize.Width;

        UpdateThumbsFromState();
    }

    /// <summary>
    /// Records where the pointer and thumb started, so moves apply a delta rather than jumping the
    /// thumb to the pointer. Capturing the mouse keeps moves coming when the pointer leaves the
    /// thumb.
    /// </summary>
    private void LeftThumb_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        var thumb = (UIElement)sender;

        _mousePointerStartX = e.GetPosition(_thumbContainer).X;
        _thumbStartX = Canvas.GetLeft(_leftThumb) + _leftThumbOffset;

        thumb.CaptureMouse();
    }

    /// <summary>
    /// The gap to the right thumb and the canvas bounds are enforced on every move through
    /// SetLeftThumbPosition.
    /// </summary>
    private void LeftThumb_PreviewMouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            var relativeXToStartPosition = e.GetPosition(_thumbContainer).X - _mousePointerStartX;
            var leftThumbPosition = _thumbStartX + relativeXToStartPosition;

            SetLeftThumbPosition(leftThumbPosition);
        }
    }

    /// <summary>
    /// The date is reported only on release, not on every move.
    /// </summary>
    private void LeftThumb_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        var thumb = (UIElement)sender;
        thumb.ReleaseMouseCapture();

        SetSelectedStartDateFromThumbPosition();
    }

    private void RightThumb_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        var thumb = (UIElement)sender;

        _mousePointerStartX = e.GetPosition(_thumbContainer).X;
        // Uses the right offset so that the start value matches RightThumbPosition.
        _thumbStartX = Canvas.GetLeft(_rightThumb) + _rightThumbOffset;

        thumb.CaptureMouse();
    }

    private void RightThumb_PreviewMouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton == MouseButtonState.Pressed)
        {
            var relativeXToStartPosition = e.GetPosition(_thumbContainer).X - _mousePointerStartX;
            var rightThumbPosition = _thumbStartX + relativeXToStartPosition;

            SetRightThumbPosition(rightThumbPosition);
        }
    }

    private void RightThumb_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        var thumb = (UIElement)sender;
        thumb.ReleaseMouseCapture();

        SetSelectedEndDateFromThumbPosition();
    }

    private static void NotificationsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not Timeline timeline)
        {
            return;
        }

        // Unsubscribing the old collection stops a replaced collection from still triggering
        // rebuilds.
        if (e.OldValue is INotifyCollectionChanged oldCollection)
        {
            oldCollection.CollectionChanged -= timeline.Notifications_CollectionChanged;
        }

        if (e.NewValue is INotifyCollectionChanged newCollection)
        {
            newCollection.CollectionChanged += timeline.Notifications_CollectionChanged;
        }

        UpdateItems(timeline, timeline.Notifications);
        timeline.UpdateThumbsFromState();
        timeline.UpdateThumbDates();
    }

    private void Notifications_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        UpdateItems(this, Notifications);
        UpdateThumbsFromState();
        UpdateThumbDates();
    }

    private void Timeline_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // The width is truncated so that the slice count and bitmap width are whole pixels.
        _itemContainerWidth = (int)e.NewSize.Width;

        // Cancelling drops any deferred update, so in a burst of resizes only the latest one can
        // run.
        if (_cts != null)
        {
            _cts.Cancel();
            _cts = null;
        }

        _cts = new CancellationTokenSource();

        // Save CPU time and reduce the clutter in UpdateItems.
        // Aim is to wait a little after last change to do the expensive update.
        if (DateTime.Now - TimeSpan.FromMilliseconds(200) > _lastSizeChange)
        {
            // rate limiting, as we otherwise never get a change to update after continuously resizing.
            UpdateItems(this, Notifications);
            UpdateThumbDates();
        }
        else
        {
            // For example, changes at 0, 50 and 120 ms: the first updates at once (if the previous
            // change was more than 200 ms earlier), the second schedules an update at 250, and the
            // third cancels that one and schedules 320. The continuation runs on the UI context,
            // and a cancelled delay is not completed successfully, so it does nothing.
            Task.Delay(200, _cts.Token).ContinueWith(t =>
            {
                if (t.IsCompletedSuccessfully)
                {
                    UpdateItems(this, Notifications);
                    UpdateThumbDates();
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        // The time is stamped after every change, so any gap under 200 ms defers the update.
        _lastSizeChange = DateTime.Now;
    }

    /// <summary>
    /// Returns without touching _ticks until the bitmap part exists, a width is known and both
    /// dates are set. The notifications are copied and sorted, so a null collection just yields
    /// all-empty slices.
    /// </summary>
    public static void UpdateItems(Timeline t, ReadOnlyObservableCollection<UECNotification>? observableNotifications)
    {
        if (t._itemContainer == null)
        {
            return;
        }

        if (t._itemContainerWidth == 0)
        {
            return;
        }

        if (!t.StartDate.HasValue || !t.EndDate.HasValue)
        {
            return;
        }

        var notifications = observableNotifications == null
            ? new List<UECNotification>()
            : observableNotifications.OrderBy(x => x.ErrorDtm).ToList();

        var width = (int)t._itemContainerWidth;
        var start = t.StartDate.Value;
        var end = t.EndDate.Value;

        var range = end - start;
        // The slice length is a whole number of milliseconds, found by integer division. One hour
        // (3,600,000 ms) over 800 px gives 4,500 ms. A range of 3,600,500 ms also gives 4,500, so
        // the last 500 ms fall past the final slice.
        var increment = TimeSpan.FromMilliseconds((long)range.TotalMilliseconds / width);

        var rangeStart = start;
        var rangeEnd = start + increment;
        var notificationIdx = 0;

        var ticks = new List<Tick>(width);
        // The new list is published before it is filled, so readers see the new ticks after this
        // method returns.
        t._ticks = ticks;

        // First pass: collect counts and find max/min
        var maxCount = 0;
        var minCount = int.MaxValue;

        for (var i = 0; i < width; i++)
        {
            var count = 0;
            // Notifications are sorted by ErrorDtm, so one index walks the whole list once across
            // all slices. A notification before the range start is passed in the first slice
            // without being counted.
            for (; notificationIdx < notifications.Count; notificationIdx++)
            {
                var notification = notifications[notificationIdx];

                // A notification exactly at rangeEnd is counted in this slice and consumed, so it
                // is not counted again in the next slice. Notifications after the last slice are
                // never reached.
                if (!(notification.ErrorDtm <= rangeEnd))
                {
                    break;
                }

                count += notification.ErrorDtm >= rangeStart ? 1 : 0;
            }

            // Each tick's timestamp is its slice start, which is what the thumbs map to and
            // report.
            ticks.Add(new Tick
            {
                Count = count,
                Timestamp = rangeStart,
            });

            if (count > maxCount)
            {
                maxCount = count;
            }

            if (count < minCount)
            {
                minCount = count;
            }

            rangeStart = rangeEnd;
            rangeEnd += increment;
        }

        // Second pass: create and populate the WriteableBitmap from ticks
        var bitmap = BitmapFactory.New(width, 48);
        t._itemContainer.Source = bitmap;
        using (bitmap.GetBitmapContext())
        {
            for (var i = 0; i < width; i++)
            {
                bitmap.DrawLine(i, 0, i, 48, GetColor(ticks[i].Count));
            }
        }

        t._itemContainer.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Only presence matters: a count of 1 and a count of 50 draw the same.
    /// </summary>
    private static Color GetColor(int count)
    {
        if (count == 0)
        {
            return Colors.Transparent;
        }

        return Colors.Black;
    }

    /// <summary>
    /// Count is the number of notifications in one slice, and Timestamp is the slice's start.
    /// </summary>
    private struct Tick
    {
        public int Count;
        public DateTimeOffset Timestamp;
    }
}
