using Discord_RPC_Editor;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Each test points the save folder and the IPC folder at environment variables of its own.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Discord_RPC_Editor.Tests
{
    /// <summary>
    /// Opens Form1 as Program.Main does, over a fresh save folder, and drives it as a user would.
    /// </summary>
    public class FormDriver : IDisposable
    {
        public readonly Form1 Form;
        public readonly string SaveFolder;

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// With files, the save folder is made first and holds them, each with its given text.
        /// </summary>
        public FormDriver(params (string name, string text)[] files)
        {
            string config = NewFolder();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            SaveFolder = Path.Combine(config, "Syvetro", "DiscordRPC");
            if (files.Length > 0)
            {
                Directory.CreateDirectory(SaveFolder);
            }
            foreach (var (name, text) in files)
            {
                File.WriteAllText(Path.Combine(SaveFolder, name), text);
            }
            Form = new Form1();
            Form.Show();
        }

        public T Get<T>(string name) where T : Control => (T)Form.Controls[name];

        public TextBox Box(string name) => Get<TextBox>(name);

        /// <summary>Types into a box as a user does: focus first, then the text.</summary>
        public void Type(string box, string text)
        {
            Box(box).Focus();
            Box(box).Text = text;
        }

        public string[] Presets => Get<ListBox>("SavedPresets").Items.Cast<string>().OrderBy(p => p).ToArray();

        /// <summary>
        /// Runs the action and closes the message box it shows; returns that box's caption, or
        /// null when none was shown.
        /// </summary>
        public string ClosingDialog(Action action)
        {
            string shown = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form);
                if (dialog != null)
                {
                    shown = dialog.Text;
                    dialog.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return shown;
        }

        public string Click(string button) => ClosingDialog(Get<Button>(button).PerformClick);

        public static bool IsGray(TextBox box) => box.ForeColor == Color.Gray;

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
