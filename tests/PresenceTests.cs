using DiscordStandIn;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Discord_RPC_Editor.Tests
{
    /// <summary>
    /// Launch and Terminate, with the Discord stand-in listening on an IPC folder of the test's own.
    /// </summary>
    public class PresenceTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the window opens before
        /// XDG_RUNTIME_DIR points at this test's folder.
        /// </summary>
        readonly FormDriver ui = new FormDriver();
        readonly ConcurrentQueue<(string clientId, JObject activity)> activities = new ConcurrentQueue<(string, JObject)>();
        readonly ConcurrentQueue<string> left = new ConcurrentQueue<string>();

        public PresenceTests()
        {
            Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", FormDriver.NewFolder());
            var server = new DiscordIpcServer();
            server.ActivitySet += (clientId, activity) => activities.Enqueue((clientId, activity));
            server.ClientLeft += left.Enqueue;
            // Start returns only after the listener exists, so the pipe is there before any launch
            // click.
            server.Start();
        }

        /// <summary>Waits up to ten seconds for the library's thread to deliver.</summary>
        static T Poll<T>(ConcurrentQueue<T> queue)
        {
            var clock = Stopwatch.StartNew();
            T item;
            // Each call takes one item. After ten seconds with nothing queued, the assertion fails
            // the test instead of hanging.
            while (!queue.TryDequeue(out item))
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "the stand-in received nothing");
                Thread.Sleep(50);
            }
            return item;
        }

        JObject Launch(string clientId)
        {
            ui.Type("ClientIDBox", clientId);
            // Click closes any message box the launch shows, so a dialog cannot block the wait
            // below.
            ui.Click("button1");
            var (receivedId, activity) = Poll(activities);
            Assert.Equal(clientId, receivedId);
            return activity;
        }

        [Fact]
        public void Launch_SendsTheTypedPresence()
        {
            ui.Type("DetailsBox", "Reading");
            ui.Type("StateBox", "Chapter 3");
            // The timestamp is typed in seconds and arrives in milliseconds: 1700000000 × 1000 =
            // 1700000000000.
            ui.Type("TimestampBox", "1700000000");
            ui.Get<CheckBox>("ButtonCheck1").Checked = true;
            ui.Type("Button1Text", "Join");
            ui.Type("Button1URL", "https://example.com/join");
            ui.Type("BigImageTextbox", "book");
            ui.Type("BigImageText", "A book");
            ui.Type("SmallImageTextBox", "pen");
            ui.Type("SmallImageText", "A pen");

            JObject activity = Launch("123456789012345678");

            Assert.Equal("Reading", (string)activity["details"]);
            Assert.Equal("Chapter 3", (string)activity["state"]);
            Assert.Equal(1700000000000L, (long)activity["timestamps"]["start"]);
            Assert.Equal("Join", (string)activity["buttons"][0]["label"]);
            Assert.Equal("https://example.com/join", (string)activity["buttons"][0]["url"]);
            Assert.Equal("book", (string)activity["assets"]["large_image"]);
            Assert.Equal("A book", (string)activity["assets"]["large_text"]);
            Assert.Equal("pen", (string)activity["assets"]["small_image"]);
            Assert.Equal("A pen", (string)activity["assets"]["small_text"]);
        }

        [Fact]
        public void Launch_LeavesPlaceholdersOutAndStartsNow()
        {
            // Both bounds are truncated to whole seconds, so the sent start must be too. With the
            // clock at 1500 ms, before and after are both 1000, and a start of 1500 would fall
            // outside.
            long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds() * 1000;
            JObject activity = Launch("223456789012345678");
            long after = DateTimeOffset.UtcNow.ToUnixTimeSeconds() * 1000;

            Assert.Null(activity["details"]);
            Assert.Null(activity["state"]);
            var assets = (JObject)activity["assets"];
            // The assets object may be absent altogether, hence the fallback to an empty list of
            // names.
            Assert.DoesNotContain(assets?.Properties().Select(p => p.Name) ?? Enumerable.Empty<string>(), name => name.EndsWith("_image"));
            Assert.InRange((long)activity["timestamps"]["start"], before, after);
        }

        [Fact]
        public void Launch_WithTheCalendarStartsAtTheSelectedDay()
        {
            ui.Click("button2");
            ui.Get<MonthCalendar>("monthCalendar1").SetDate(new DateTime(2024, 3, 15));

            JObject activity = Launch("323456789012345678");

            // The expected start is local midnight of the selected day, in milliseconds.
            Assert.Equal(new DateTimeOffset(new DateTime(2024, 3, 15, 0, 0, 0, DateTimeKind.Local)).ToUnixTimeMilliseconds(), (long)activity["timestamps"]["start"]);
        }

        [Fact]
        public void Launch_AgainEndsThePreviousClient()
        {
            Launch("523456789012345678");
            Launch("623456789012345678");
            Assert.Equal("523456789012345678", Poll(left));
        }

        [Fact]
        public void Launch_ShowsAnErrorForValuesThatCannotBeSent()
        {
            ui.Type("ClientIDBox", "723456789012345678");
            // A 13-digit millisecond value is expected to give an error box, as is a button URL
            // without a scheme below.
            ui.Type("TimestampBox", "1700000000000");
            Assert.Equal("Error", ui.Click("button1"));

            ui.Type("TimestampBox", "1700000000");
            ui.Get<CheckBox>("ButtonCheck1").Checked = true;
            ui.Type("Button1Text", "Join");
            ui.Type("Button1URL", "example.com/join");
            Assert.Equal("Error", ui.Click("button1"));
            // This is checked at once without polling, so it only shows that nothing had arrived
            // by this point.
            Assert.Empty(activities);
        }

        [Fact]
        public void Terminate_EndsTheLaunchedClientAndDoesNothingBefore()
        {
            // With nothing launched, this click must do nothing, and the emptiness check after
            // Launch is immediate.
            ui.Click("KillPresenceButton");
            Launch("423456789012345678");
            Assert.Empty(left);

            ui.Click("KillPresenceButton");
            Assert.Equal("423456789012345678", Poll(left));
        }

        public void Dispose()
        {
            // Ends any launched client before the window closes. With none launched, the click
            // does nothing.
            ui.Click("KillPresenceButton");
            ui.Dispose();
        }
    }
}
