/*
 * Checks Form1's own behaviour with no Discord client involved. The tests cover placeholder text
 * in the boxes, the preset files and their list, and the two buttons that resize the window or
 * swap the timestamp box for a calendar. Every test opens its window through FormDriver over a
 * fresh save folder, sometimes seeded with files. Boxes is the table of text boxes and placeholder
 * texts that several tests check against.
 */
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Discord_RPC_Editor.Tests
{
    /// <summary>
    /// The window's own jobs: placeholders, the two toggles and the presets.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// The table lists all thirteen text boxes, with ClientIDBox first because it takes focus
        /// at start and the start test skips it. A saved preset must hold exactly these names as
        /// keys.
        /// </summary>
        static readonly (string box, string placeholder)[] Boxes =
        {
            ("ClientIDBox", "Client ID"), ("PresenceTextBox", "Presence Name"), ("DetailsBox", "Details"),
            ("StateBox", "State"), ("TimestampBox", "Timestamp (Unix Time)"), ("Button1Text", "Button Text"),
            ("Button1URL", "URL"), ("Button2Text", "Button Text"), ("Button2URL", "URL"),
            ("BigImageTextbox", "Big Image"), ("BigImageText", "Image Text"),
            ("SmallImageTextBox", "Small Image"), ("SmallImageText", "Image Text")
        };

        [Fact]
        public void Start_OpensCompactWithPlaceholdersAndListsSavedPresets()
        {
            using (var ui = new FormDriver())
            {
                // With no files, the driver does not create the save folder, so its existence here
                // shows that the window made it.
                Assert.True(Directory.Exists(ui.SaveFolder));
                Assert.Empty(ui.Presets);
            }
            // notes.txt is not a .json file, so only Evening and Work are expected, listed without
            // extensions.
            using (var ui = new FormDriver(("Evening.json", "{}"), ("Work.json", "{}"), ("notes.txt", "")))
            {
                Assert.Equal(new Size(514, 521), ui.Form.Size);
                // The first box in tab order takes focus as the window opens, which empties it.
                Assert.True(ui.Box("ClientIDBox").Focused);
                Assert.Equal("", ui.Box("ClientIDBox").Text);
                foreach (var (box, placeholder) in Boxes.Skip(1))
                {
                    Assert.Equal(placeholder, ui.Box(box).Text);
                    Assert.True(FormDriver.IsGray(ui.Box(box)), box);
                }
                Assert.Equal(new[] { "Evening", "Work" }, ui.Presets);
            }
        }

        [Fact]
        public void Placeholders_LeaveOnFocusAndComeBackWhenLeftEmpty()
        {
            using (var ui = new FormDriver())
            {
                TextBox details = ui.Box("DetailsBox"), state = ui.Box("StateBox");
                // Focus removes the placeholder and turns the text black. Moving focus away with
                // the box still empty restores the gray placeholder.
                details.Focus();
                Assert.Equal("", details.Text);
                Assert.Equal(Color.Black, details.ForeColor);

                state.Focus();
                Assert.Equal("Details", details.Text);
                Assert.True(FormDriver.IsGray(details));

                // A box with real text keeps that text and stays black after a round trip of
                // focus.
                state.Text = "In a match";
                details.Focus();
                state.Focus();
                Assert.Equal("In a match", state.Text);
                Assert.Equal(Color.Black, state.ForeColor);
            }
        }

        [Fact]
        public void Save_WritesTheBoxesByNameAndListsThePreset()
        {
            using (var ui = new FormDriver())
            {
                // A slash cannot stand in a file name, so the expected file is Night_Shift.json.
                ui.Type("PresenceTextBox", "Night/Shift");
                ui.Type("DetailsBox", "Reading");
                // NotNull only checks that some message box was shown; its caption is not pinned.
                Assert.NotNull(ui.Click("SaveButton"));

                var boxes = (JObject)JObject.Parse(File.ReadAllText(Path.Combine(ui.SaveFolder, "Night_Shift.json")))["TextBoxValues"];
                Assert.Equal(Boxes.Select(b => b.box).OrderBy(b => b), boxes.Properties().Select(p => p.Name).OrderBy(b => b));
                Assert.Equal("Reading", (string)boxes["DetailsBox"]);
                // Untouched boxes are saved with their placeholder text, here State.
                Assert.Equal("State", (string)boxes["StateBox"]);
                Assert.Equal(new[] { "Night_Shift" }, ui.Presets);

                // A blank name falls back to default_preset, which is listed beside Night_Shift.
                ui.Type("PresenceTextBox", " ");
                ui.Click("SaveButton");
                Assert.True(File.Exists(Path.Combine(ui.SaveFolder, "default_preset.json")));
                Assert.Equal(new[] { "default_preset", "Night_Shift" }, ui.Presets);
            }
        }

        [Fact]
        public void Apply_FillsTheBoxesFromTheSelectedPreset()
        {
            string saved;
            using (var ui = new FormDriver())
            {
                ui.Type("PresenceTextBox", "Gaming");
                ui.Type("ClientIDBox", "123456789");
                ui.Type("StateBox", "Ranked");
                ui.Click("SaveButton");
                // The first window only serves to produce a real preset file, whose text seeds the
                // second window's fresh save folder.
                saved = File.ReadAllText(Path.Combine(ui.SaveFolder, "Gaming.json"));
            }
            using (var ui = new FormDriver(("Gaming.json", saved)))
            {
                // A box typed into before the preset is applied turns gray again for its placeholder.
                ui.Type("DetailsBox", "Playing");
                // Selecting a list item applies the preset and shows a message box, which
                // ClosingDialog closes.
                Assert.NotNull(ui.ClosingDialog(() => ui.Get<ListBox>("SavedPresets").SelectedIndex = 0));
                Assert.Equal("123456789", ui.Box("ClientIDBox").Text);
                Assert.Equal("Ranked", ui.Box("StateBox").Text);
                Assert.Equal(Color.Black, ui.Box("StateBox").ForeColor);
                // The preset stored the placeholder Details for DetailsBox, so the typed Playing
                // is replaced by it.
                Assert.Equal("Details", ui.Box("DetailsBox").Text);
                Assert.True(FormDriver.IsGray(ui.Box("DetailsBox")));
            }
        }

        [Fact]
        public void Delete_RemovesTheSelectedPresetAndWarnsWithoutSelection()
        {
            using (var ui = new FormDriver(("Old.json", "{}"), ("Keep.json", "{}")))
            {
                // With nothing selected, the delete warns and both files stay.
                Assert.Equal("No Preset Selected", ui.Click("DeletePreset"));
                Assert.Equal(new[] { "Keep", "Old" }, ui.Presets);

                // Selecting Old first applies it, with a message box that must be closed here.
                ui.ClosingDialog(() => ui.Get<ListBox>("SavedPresets").SelectedItem = "Old");
                Assert.Equal("Preset Deleted", ui.Click("DeletePreset"));
                Assert.False(File.Exists(Path.Combine(ui.SaveFolder, "Old.json")));
                Assert.Equal(new[] { "Keep" }, ui.Presets);
            }
        }

        [Fact]
        public void PresetsToggle_WidensTheWindowAndBack()
        {
            using (var ui = new FormDriver())
            {
                // Each click toggles between the wide and compact widths, while the height stays
                // the same.
                ui.Click("TogglePresets");
                Assert.Equal(new Size(765, 521), ui.Form.Size);
                ui.Click("TogglePresets");
                Assert.Equal(new Size(514, 521), ui.Form.Size);
            }
        }

        [Fact]
        public void CalendarToggle_SwapsTheTimestampBoxForTheCalendar()
        {
            using (var ui = new FormDriver())
            {
                // The two controls are swapped, so only one is visible at a time, and a second
                // click restores the box.
                ui.Click("button2");
                Assert.False(ui.Box("TimestampBox").Visible);
                Assert.True(ui.Get<MonthCalendar>("monthCalendar1").Visible);
                ui.Click("button2");
                Assert.True(ui.Box("TimestampBox").Visible);
                Assert.False(ui.Get<MonthCalendar>("monthCalendar1").Visible);
            }
        }
    }
}
