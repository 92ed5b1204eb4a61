/*
 * Runs a Windows Forms editor that builds a Discord Rich Presence from text boxes and check boxes,
 * sends it through a DiscordRpcClient, and saves and reloads the box contents as JSON presets.
 * Each listed text box starts with placeholder text shown in gray, and the focus handlers swap
 * that text out and back. The launch code treats a gray box, or for some fields text equal to its
 * placeholder, as empty. Launching keeps the newest client in the static clientMain, which the
 * terminate button shuts down. Presets are stored as one JSON file per name in a folder under the
 * user's application data. Saving writes a file and rebuilds the list box from the folder, and
 * selecting an entry copies its values back into the matching boxes by control name.
 */
using DiscordRPC;
using DiscordRPC.Logging;
using DiscordRPC.Message;
using Discord_RPC_Editor.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;

namespace Discord_RPC_Editor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Maps each editable text box to its placeholder. These strings match the designer's
        /// initial Text values, so the first focus on a box clears that text.
        /// </summary>
        private Dictionary<TextBox, string> placeholders;
        /// <summary>
        /// Passed as the pipe argument of every client created on launch; nothing shown here
        /// changes it.
        /// </summary>
        static int discordPipe = -1;

        public Form1()
        {
            InitializeComponent();

            // Set up the save directory
            string saveDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetro", "DiscordRPC");

            // The same folder path is rebuilt in several methods below, and they must agree for
            // saved presets to be listed, loaded and deleted.
            if (!Directory.Exists(saveDirectory))
            {
                Directory.CreateDirectory(saveDirectory);
            }

            // These are the same 13 boxes that SaveButton_Click stores, so every saved box can get
            // its placeholder back.
            placeholders = new Dictionary<TextBox, string>
            {
                { ClientIDBox, "Client ID" },
                { PresenceTextBox, "Presence Name" },
                { DetailsBox, "Details" },
                { StateBox, "State" },
                { TimestampBox, "Timestamp (Unix Time)" },
                { Button1Text, "Button Text" },
                { Button1URL, "URL" },
                { Button2Text, "Button Text" },
                { Button2URL, "URL" },
                { BigImageTextbox, "Big Image" },
                { BigImageText, "Image Text" },
                { SmallImageTextBox, "Small Image" },
                { SmallImageText, "Image Text" }
            };


            // Set the placeholder for each textbox
            foreach (var textBox in placeholders.Keys)
            {
                // Set up placeholder behavior for each TextBox
                textBox.GotFocus += RemovePlaceholder;
                // Gray marks a box as still showing its placeholder, replacing the designer's
                // WindowFrame color; RemovePlaceholder and the launch code read this color.
                textBox.LostFocus += SetPlaceholder;

                // Set initial color for placeholders
                textBox.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Clears a box on focus only while it is gray, so text the user typed earlier survives
        /// later focus changes; new input is then shown in black.
        /// </summary>
        private void RemovePlaceholder(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null && textBox.ForeColor == Color.Gray)
            {
                textBox.Text = "";
                textBox.ForeColor = Color.Black;  // Change text color to black for actual input
            }
        }

        /// <summary>
        /// When a box loses focus while empty or all whitespace, it puts that box's placeholder
        /// back in gray; boxes missing from the dictionary are left as they are.
        /// </summary>
        private void SetPlaceholder(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null && string.IsNullOrWhiteSpace(textBox.Text))
            {
                if (placeholders.TryGetValue(textBox, out string placeholder))
                {
                    textBox.Text = placeholder;
                    textBox.ForeColor = Color.Gray;  // Change color back to gray
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch with one entry per .json file in the preset folder, named
        /// without its extension, in the order Directory.GetFiles returns them.
        /// </summary>
        private void LoadPresetsIntoListBox()
        {
            // Get the presets directory
            string saveDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetro", "DiscordRPC");

            if (!Directory.Exists(saveDirectory))
            {
                Directory.CreateDirectory(saveDirectory);
            }

            // Clear existing entries
            SavedPresets.Items.Clear();

            // Get all preset files
            string[] presetFiles = Directory.GetFiles(saveDirectory, "*.json");

            foreach (string file in presetFiles)
            {
                // Extract just the file name (ignoring the extension)
                string presetName = Path.GetFileNameWithoutExtension(file);
                SavedPresets.Items.Add(presetName); // Add to ListBox
            }
        }



        private void Form1_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.FromArgb(54, 57, 63);
            // Shrinks the window from the designer's size, so the preset list starts out off the
            // right edge; TogglePresets_Click compares against this exact size, so the two must
            // change together.
            this.Size = new System.Drawing.Size(514, 521);
            monthCalendar1.Visible = false;
            LoadPresetsIntoListBox();

        }

        /// <summary>
        /// Shared by launch and terminate; being static, it holds at most one client for the whole
        /// process.
        /// </summary>
        static DiscordRpcClient clientMain;

        /// <summary>
        /// Creates a new client on every click and disposes the previous one, so only the newest
        /// stays connected, in clientMain, for Terminate to stop.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The Client ID box text is passed as it stands, so an untouched box passes its
            // placeholder text.
            DiscordRpcClient client = new DiscordRpcClient(ClientIDBox.Text, pipe: discordPipe)
            {
                Logger = new ConsoleLogger(LogLevel.Trace, true)
            };
            client.Logger = new ConsoleLogger() { Level = LogLevel.Warning };
            clientMain?.Dispose();
            clientMain = client;
            // Subscribe to events
            client.OnReady += (senderb, args) =>
            {
                Console.WriteLine("Connected to Discord as " + args.User.Username);
            };

            client.OnError += (sendera, args) =>
            {
                Console.WriteLine("Error: " + args.Message);
            };

            client.OnPresenceUpdate += (senderc, msg) =>
            {
                Console.WriteLine("Presence has been updated!");
            };

            // Initialize the client
            try
            {
                client.Initialize();
                Console.WriteLine("Discord client initialized successfully.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error initializing Discord client: " + ex.Message);
            }

            // Defaults to now. When the calendar is hidden and the box holds its placeholder or
            // anything that is not a whole number, TryParse fails and this value is kept.
            long unixTimestamp = ToUnixTime(DateTime.UtcNow);

            // If the monthCalendar1 is visible, use the selected date for the timestamp
            if (monthCalendar1.Visible)
            {
                // SelectionStart is the chosen day at midnight with no time zone kind, so
                // ToUniversalTime reads it as local time before the seconds are counted.
                DateTime selectedDate = monthCalendar1.SelectionStart; // Get the selected date from MonthCalendar
                unixTimestamp = ToUnixTime(selectedDate.ToUniversalTime());  // Convert to Unix time
            }
            else
            {
                // If monthCalendar1 isn't visible, use the value from TimestampBox (if any)
                if (long.TryParse(TimestampBox.Text, out long parsedTimestamp))
                {
                    unixTimestamp = parsedTimestamp;
                }
            }


            // These stay empty unless the matching box holds real input, so placeholder text is
            // not sent for these six fields.
            string details = ""; // Default to an empty string
            string state = "";   // Default to an empty string
            string bigImageKey = "";
            string smallImageKey = "";
            string bigImageText = "";
            string smallImageText = "";

            // Check if the text box is colored (i.e., it's not the placeholder)
            if (DetailsBox.ForeColor != Color.Gray)
            {
                // Details and State count as real input by color alone, so black text that happens
                // to equal the placeholder is still sent.
                details = DetailsBox.Text;
            }

            if (StateBox.ForeColor != Color.Gray)
            {
                state = StateBox.Text;
            }
            // A number outside the range FromUnixTimeSeconds takes, such as milliseconds, and a
            // button URL or text that the library refuses end the click with an error message
            // instead of a crash; no presence is sent then.
            try
            {
                // For example, 1000 becomes a UTC time 1000 seconds after the epoch, which
                // Timestamps takes as the start time.
                DateTime timestampDate = DateTimeOffset.FromUnixTimeSeconds(unixTimestamp).UtcDateTime;
                // Prepare the buttons
                List<DiscordRPC.Button> buttons = new List<DiscordRPC.Button>();
                // A checked button is sent with whatever its two boxes hold, placeholder text
                // included; with neither checked, an empty Buttons array is sent.
                if (ButtonCheck1.Checked)
                {
                    buttons.Add(new DiscordRPC.Button
                    {
                        Label = Button1Text.Text,
                        Url = Button1URL.Text
                    });
                }
                if (ButtonCheck2.Checked)
                {
                    buttons.Add(new DiscordRPC.Button
                    {
                        Label = Button2Text.Text,
                        Url = Button2URL.Text
                    });
                }
                // Image fields are judged by comparing the text with the placeholder, not by
                // color, so typed text equal to the placeholder is dropped. ContainsKey always
                // passes, since each of these boxes is a key.
                if (placeholders.ContainsKey(BigImageTextbox) && BigImageTextbox.Text != placeholders[BigImageTextbox])
                {
                    bigImageKey = BigImageTextbox.Text;
                }

                if (placeholders.ContainsKey(BigImageText) & BigImageText.Text != placeholders[BigImageText])
                {
                    bigImageText = BigImageText.Text;
                }

                if (placeholders.ContainsKey(SmallImageTextBox) && SmallImageTextBox.Text != placeholders[SmallImageTextBox])
                {
                    smallImageKey = SmallImageTextBox.Text;
                }

                if (placeholders.ContainsKey(SmallImageText) & SmallImageText.Text != placeholders[SmallImageText])
                {
                    smallImageText = SmallImageText.Text;
                }


                // A blank small image key is sent as null rather than as an empty string; the
                // other asset fields may be empty strings.
                client.SetPresence(new RichPresence
                {
                    Details = details,
                    State = state,
                    Timestamps = new DiscordRPC.Timestamps(timestampDate),
                    Buttons = buttons.ToArray(),
                    Assets = new DiscordRPC.Assets
                    {
                        LargeImageKey = bigImageKey,
                        LargeImageText = bigImageText,
                        SmallImageKey = !string.IsNullOrWhiteSpace(smallImageKey) ? smallImageKey : null,
                        SmallImageText = smallImageText
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Presence not sent: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


        /// <summary>
        /// Shows either the calendar or the timestamp box, which share a spot on the form.
        /// button1_Click reads monthCalendar1.Visible to choose the time source.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!monthCalendar1.Visible)
            {
                monthCalendar1.Visible = true;
                TimestampBox.Visible = false;
            }
            else
            {
                monthCalendar1.Visible = false;
                TimestampBox.Visible = true;
            }

        }

        /// <summary>
        /// Converts to UTC first, so a Local or Unspecified time is shifted by the machine's
        /// offset; the cast drops fractions, so 90.7 seconds after the epoch gives 90.
        /// </summary>
        private long ToUnixTime(DateTime dateTime)
        {
            DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (long)(dateTime.ToUniversalTime() - epochStart).TotalSeconds;
        }

        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            DateTime selectedDate = e.Start;
            long unixTimestamp = ToUnixTime(selectedDate);
        }

        private void KillPresenceButton_Click(object sender, EventArgs e)
        {
            // Does nothing before the first launch, or after a terminate, when clientMain is null.
            clientMain?.Deinitialize();
            // With the field cleared, a second press does nothing, and the next launch has no old
            // client to dispose.
            clientMain = null;
        }

        /// <summary>
        /// System.Text.Json writes this type and Newtonsoft reads it back, both using the property
        /// name TextBoxValues as the JSON key.
        /// </summary>
        public class PresencePreset
        {
            public Dictionary<string, string> TextBoxValues { get; set; }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Set up the save directory path
            string saveDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetro", "DiscordRPC");

            // Ensure the directory exists
            if (!Directory.Exists(saveDirectory))
            {
                Directory.CreateDirectory(saveDirectory);
            }

            // Sanitize the PresenceTextBox text to use as the file name, removing invalid characters
            string presetName = string.Join("_", PresenceTextBox.Text.Split(Path.GetInvalidFileNameChars()));
            // Only an empty or all-whitespace name falls back to default_preset.json. An untouched
            // box saves as "Presence Name.json", and a file with the same name is overwritten.
            string fileName = string.IsNullOrWhiteSpace(presetName) ? "default_preset.json" : presetName + ".json";
            string filePath = Path.Combine(saveDirectory, fileName);

            // Keys are control Names, which LoadPreset matches against. Each box's text is stored
            // as shown, placeholders included, and check box states are not stored.
            var preset = new PresencePreset
            {
                TextBoxValues = new Dictionary<string, string>
                {
                    { ClientIDBox.Name, ClientIDBox.Text },
                    { PresenceTextBox.Name, PresenceTextBox.Text },
                    { DetailsBox.Name, DetailsBox.Text },
                    { StateBox.Name, StateBox.Text },
                    { TimestampBox.Name, TimestampBox.Text },
                    { Button1Text.Name, Button1Text.Text },
                    { Button1URL.Name, Button1URL.Text },
                    { Button2Text.Name, Button2Text.Text },
                    { Button2URL.Name, Button2URL.Text },
                    { BigImageTextbox.Name, BigImageTextbox.Text },
                    { BigImageText.Name, BigImageText.Text },
                    { SmallImageTextBox.Name, SmallImageTextBox.Text },
                    { SmallImageText.Name, SmallImageText.Text }
                }
            };

            // Serialize the data to JSON
            string jsonData = System.Text.Json.JsonSerializer.Serialize(preset, new JsonSerializerOptions { WriteIndented = true });

            // Save the data to a JSON file
            File.WriteAllText(filePath, jsonData);

            // Rebuilding the list right after writing makes a new preset appear at once.
            LoadPresetsIntoListBox();

            MessageBox.Show("Preset saved successfully!");
        }

        private void LoadPreset(string filePath)
        {
            string json = File.ReadAllText(filePath);
            var preset = JsonConvert.DeserializeObject<PresencePreset>(json);

            if (preset != null && preset.TextBoxValues != null)
            {
                foreach (var kvp in preset.TextBoxValues)
                {
                    // Only the form's direct children are searched, which is where all these boxes
                    // are added; keys that match no box are skipped.
                    var tb = this.Controls.OfType<TextBox>().FirstOrDefault(t => t.Name == kvp.Key);
                    if (tb != null)
                    {
                        tb.Text = kvp.Value;
                        // Black for real text, gray again for placeholder text
                        if (placeholders.ContainsKey(tb) & tb.Text != placeholders[tb])
                        {
                            tb.ForeColor = Color.Black;
                        }
                        else
                        {
                            tb.ForeColor = Color.Gray;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selecting an entry applies it at once; the null check skips changes that leave nothing
        /// selected.
        /// </summary>
        private void SavedPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SavedPresets.SelectedItem != null)
            {
                string selectedPreset = SavedPresets.SelectedItem.ToString();

                // Rebuilds the path from the entry text, which LoadPresetsIntoListBox took from
                // the file name minus ".json".
                string presetFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetro", "DiscordRPC", selectedPreset + ".json");
                // A file removed outside the program after the list was filled ends up in the else
                // branch.
                if (File.Exists(presetFilePath))
                {
                    LoadPreset(presetFilePath);
                    MessageBox.Show($"Preset '{selectedPreset}' applied!");
                }
                else
                {
                    MessageBox.Show("Preset file not found.");
                }
            }
        }

        private void DeletePreset_Click(object sender, EventArgs e)
        {
            if (SavedPresets.SelectedItem != null)
            {
                // Get the selected preset name from the ListBox
                string selectedPreset = SavedPresets.SelectedItem.ToString();

                // Get the directory where the preset files are stored
                string presetDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syvetro", "DiscordRPC");

                // Construct the file path using only the selected preset name
                string presetFilePath = Path.Combine(presetDirectory, selectedPreset + ".json");

                // Check if the file exists
                if (File.Exists(presetFilePath))
                {
                    // Delete the preset file
                    File.Delete(presetFilePath);

                    // Refresh the ListBox
                    LoadPresetsIntoListBox();

                    // The list was already rebuilt from the folder, so the deleted entry is gone
                    // and nothing stays selected.
                    MessageBox.Show($"Preset '{selectedPreset}' has been deleted.", "Preset Deleted", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show($"Preset file not found: {presetFilePath}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please select a preset to delete.", "No Preset Selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void TogglePresets_Click(object sender, EventArgs e)
        {
            // Any size other than the narrow one switches back to narrow. FixedDialog keeps the
            // user from resizing, so normally only these two sizes occur, and the wider one shows
            // the preset list at x 505.
            if (this.Size == new System.Drawing.Size(514, 521))
            {
                this.Size = new System.Drawing.Size(765, 521);
            }
            else
            {
                this.Size = new System.Drawing.Size(514, 521);
            }
        }
    }
}
