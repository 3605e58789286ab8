/*
 * Checks that the hub delivers published events, replays the last one to late subscribers, and
 * skips the replay when only future events are asked for.
 */
using UECViewer.Shared.Services;
using Xunit;

namespace UECViewer.Tests;

public class EventHubTests
{
    [Fact]
    public void Subscribers_receive_published_events_and_late_ones_get_the_last_replayed_unless_they_ask_for_future_events_only()
    {
        var hub = new EventHub();
        var early = new List<string>();
        hub.Subscribe<string>(early.Add);

        hub.Publish("first");
        hub.Publish("second");

        var late = new List<string>();
        var future = new List<string>();
        // Subscribing after "second" replays it first, so late sees "second" then "third".
        hub.Subscribe<string>(late.Add);
        hub.Subscribe<string>(future.Add, onlyFutureEvents: true);

        hub.Publish("third");

        Assert.Equal(new[] { "first", "second", "third" }, early);
        Assert.Equal(new[] { "second", "third" }, late);
        Assert.Equal(new[] { "third" }, future);
    }
}
