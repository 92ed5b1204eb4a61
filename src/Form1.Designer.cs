namespace Discord_RPC_Editor
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ClientIDBox = new System.Windows.Forms.TextBox();
            PresenceTextBox = new System.Windows.Forms.TextBox();
            button1 = new System.Windows.Forms.Button();
            DetailsBox = new System.Windows.Forms.TextBox();
            StateBox = new System.Windows.Forms.TextBox();
            TimestampBox = new System.Windows.Forms.TextBox();
            monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            button2 = new System.Windows.Forms.Button();
            ButtonCheck1 = new System.Windows.Forms.CheckBox();
            Button1Text = new System.Windows.Forms.TextBox();
            Button1URL = new System.Windows.Forms.TextBox();
            Button2URL = new System.Windows.Forms.TextBox();
            Button2Text = new System.Windows.Forms.TextBox();
            ButtonCheck2 = new System.Windows.Forms.CheckBox();
            BigImageTextbox = new System.Windows.Forms.TextBox();
            SmallImageTextBox = new System.Windows.Forms.TextBox();
            BigImageText = new System.Windows.Forms.TextBox();
            SmallImageText = new System.Windows.Forms.TextBox();
            KillPresenceButton = new System.Windows.Forms.Button();
            SaveButton = new System.Windows.Forms.Button();
            SavedPresets = new System.Windows.Forms.ListBox();
            DeletePreset = new System.Windows.Forms.Button();
            TogglePresets = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // ClientIDBox
            // 
            ClientIDBox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            ClientIDBox.Location = new System.Drawing.Point(65, 46);
            ClientIDBox.Name = "ClientIDBox";
            ClientIDBox.Size = new System.Drawing.Size(253, 20);
            ClientIDBox.TabIndex = 0;
            ClientIDBox.Text = "Client ID";
            // 
            // PresenceTextBox
            // 
            PresenceTextBox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            PresenceTextBox.Location = new System.Drawing.Point(65, 20);
            PresenceTextBox.Name = "PresenceTextBox";
            PresenceTextBox.Size = new System.Drawing.Size(253, 20);
            PresenceTextBox.TabIndex = 1;
            PresenceTextBox.Text = "Presence Name";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(64, 444);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(123, 23);
            button1.TabIndex = 2;
            button1.Text = "Launch Presence";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // DetailsBox
            // 
            DetailsBox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            DetailsBox.Location = new System.Drawing.Point(65, 72);
            DetailsBox.Name = "DetailsBox";
            DetailsBox.Size = new System.Drawing.Size(253, 20);
            DetailsBox.TabIndex = 3;
            DetailsBox.Text = "Details";
            // 
            // StateBox
            // 
            StateBox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            StateBox.Location = new System.Drawing.Point(65, 98);
            StateBox.Name = "StateBox";
            StateBox.Size = new System.Drawing.Size(253, 20);
            StateBox.TabIndex = 4;
            StateBox.Text = "State";
            // 
            // TimestampBox
            // 
            TimestampBox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            TimestampBox.Location = new System.Drawing.Point(65, 124);
            TimestampBox.Name = "TimestampBox";
            TimestampBox.Size = new System.Drawing.Size(253, 20);
            TimestampBox.TabIndex = 5;
            TimestampBox.Text = "Timestamp (Unix Time)";
            // 
            // monthCalendar1
            // 
            monthCalendar1.Location = new System.Drawing.Point(79, 124);
            monthCalendar1.Name = "monthCalendar1";
            monthCalendar1.TabIndex = 6;
            monthCalendar1.Visible = false;
            monthCalendar1.DateChanged += monthCalendar1_DateChanged;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(324, 124);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(83, 20);
            button2.TabIndex = 7;
            button2.Text = "Toggle";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // ButtonCheck1
            // 
            ButtonCheck1.AutoSize = true;
            ButtonCheck1.ForeColor = System.Drawing.Color.White;
            ButtonCheck1.Location = new System.Drawing.Point(3, 312);
            ButtonCheck1.Name = "ButtonCheck1";
            ButtonCheck1.Size = new System.Drawing.Size(66, 17);
            ButtonCheck1.TabIndex = 8;
            ButtonCheck1.Text = "Button 1";
            ButtonCheck1.UseVisualStyleBackColor = true;
            // 
            // Button1Text
            // 
            Button1Text.ForeColor = System.Drawing.SystemColors.WindowFrame;
            Button1Text.Location = new System.Drawing.Point(66, 309);
            Button1Text.Name = "Button1Text";
            Button1Text.Size = new System.Drawing.Size(122, 20);
            Button1Text.TabIndex = 9;
            Button1Text.Text = "Button Text";
            // 
            // Button1URL
            // 
            Button1URL.ForeColor = System.Drawing.SystemColors.WindowFrame;
            Button1URL.Location = new System.Drawing.Point(194, 309);
            Button1URL.Name = "Button1URL";
            Button1URL.Size = new System.Drawing.Size(122, 20);
            Button1URL.TabIndex = 10;
            Button1URL.Text = "URL";
            // 
            // Button2URL
            // 
            Button2URL.ForeColor = System.Drawing.SystemColors.WindowFrame;
            Button2URL.Location = new System.Drawing.Point(193, 335);
            Button2URL.Name = "Button2URL";
            Button2URL.Size = new System.Drawing.Size(122, 20);
            Button2URL.TabIndex = 13;
            Button2URL.Text = "URL";
            // 
            // Button2Text
            // 
            Button2Text.ForeColor = System.Drawing.SystemColors.WindowFrame;
            Button2Text.Location = new System.Drawing.Point(65, 335);
            Button2Text.Name = "Button2Text";
            Button2Text.Size = new System.Drawing.Size(122, 20);
            Button2Text.TabIndex = 12;
            Button2Text.Text = "Button Text";
            // 
            // ButtonCheck2
            // 
            ButtonCheck2.AutoSize = true;
            ButtonCheck2.ForeColor = System.Drawing.Color.White;
            ButtonCheck2.Location = new System.Drawing.Point(3, 335);
            ButtonCheck2.Name = "ButtonCheck2";
            ButtonCheck2.Size = new System.Drawing.Size(66, 17);
            ButtonCheck2.TabIndex = 11;
            ButtonCheck2.Text = "Button 2";
            ButtonCheck2.UseVisualStyleBackColor = true;
            // 
            // BigImageTextbox
            // 
            BigImageTextbox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            BigImageTextbox.Location = new System.Drawing.Point(65, 372);
            BigImageTextbox.Name = "BigImageTextbox";
            BigImageTextbox.Size = new System.Drawing.Size(123, 20);
            BigImageTextbox.TabIndex = 14;
            BigImageTextbox.Text = "Big Image";
            // 
            // SmallImageTextBox
            // 
            SmallImageTextBox.ForeColor = System.Drawing.SystemColors.WindowFrame;
            SmallImageTextBox.Location = new System.Drawing.Point(65, 409);
            SmallImageTextBox.Name = "SmallImageTextBox";
            SmallImageTextBox.Size = new System.Drawing.Size(123, 20);
            SmallImageTextBox.TabIndex = 15;
            SmallImageTextBox.Text = "Small Image";
            // 
            // BigImageText
            // 
            BigImageText.ForeColor = System.Drawing.SystemColors.WindowFrame;
            BigImageText.Location = new System.Drawing.Point(195, 372);
            BigImageText.Name = "BigImageText";
            BigImageText.Size = new System.Drawing.Size(123, 20);
            BigImageText.TabIndex = 16;
            BigImageText.Text = "Image Text";
            // 
            // SmallImageText
            // 
            SmallImageText.ForeColor = System.Drawing.SystemColors.WindowFrame;
            SmallImageText.Location = new System.Drawing.Point(194, 409);
            SmallImageText.Name = "SmallImageText";
            SmallImageText.Size = new System.Drawing.Size(123, 20);
            SmallImageText.TabIndex = 17;
            SmallImageText.Text = "Image Text";
            // 
            // KillPresenceButton
            // 
            KillPresenceButton.Location = new System.Drawing.Point(192, 444);
            KillPresenceButton.Name = "KillPresenceButton";
            KillPresenceButton.Size = new System.Drawing.Size(123, 23);
            KillPresenceButton.TabIndex = 18;
            KillPresenceButton.Text = "Terminate Presence";
            KillPresenceButton.UseVisualStyleBackColor = true;
            KillPresenceButton.Click += KillPresenceButton_Click;
            // 
            // SaveButton
            // 
            SaveButton.Location = new System.Drawing.Point(324, 20);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(83, 20);
            SaveButton.TabIndex = 19;
            SaveButton.Text = "Save";
            SaveButton.UseVisualStyleBackColor = true;
            SaveButton.Click += SaveButton_Click;
            // 
            // SavedPresets
            // 
            SavedPresets.FormattingEnabled = true;
            SavedPresets.Location = new System.Drawing.Point(505, 20);
            SavedPresets.Name = "SavedPresets";
            SavedPresets.Size = new System.Drawing.Size(236, 420);
            SavedPresets.TabIndex = 20;
            SavedPresets.SelectedIndexChanged += SavedPresets_SelectedIndexChanged;
            // 
            // DeletePreset
            // 
            DeletePreset.Location = new System.Drawing.Point(584, 450);
            DeletePreset.Name = "DeletePreset";
            DeletePreset.Size = new System.Drawing.Size(83, 20);
            DeletePreset.TabIndex = 21;
            DeletePreset.Text = "Delete Preset";
            DeletePreset.UseVisualStyleBackColor = true;
            DeletePreset.Click += DeletePreset_Click;
            // 
            // TogglePresets
            // 
            TogglePresets.Location = new System.Drawing.Point(403, 450);
            TogglePresets.Name = "TogglePresets";
            TogglePresets.Size = new System.Drawing.Size(83, 20);
            TogglePresets.TabIndex = 22;
            TogglePresets.Text = "Toggle";
            TogglePresets.UseVisualStyleBackColor = true;
            TogglePresets.Click += TogglePresets_Click;
            // 
            // Form1
            // 
 

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.DimGray;
            ClientSize = new System.Drawing.Size(752, 482);
            Controls.Add(TogglePresets);
            Controls.Add(DeletePreset);
            Controls.Add(SavedPresets);
            Controls.Add(SaveButton);
            Controls.Add(KillPresenceButton);
            Controls.Add(SmallImageText);
            Controls.Add(BigImageText);
            Controls.Add(SmallImageTextBox);
            Controls.Add(BigImageTextbox);
            Controls.Add(Button2URL);
            Controls.Add(Button2Text);
            Controls.Add(ButtonCheck2);
            Controls.Add(Button1URL);
            Controls.Add(Button1Text);
            Controls.Add(ButtonCheck1);
            Controls.Add(button2);
            Controls.Add(monthCalendar1);
            Controls.Add(TimestampBox);
            Controls.Add(StateBox);
            Controls.Add(DetailsBox);
            Controls.Add(button1);
            Controls.Add(PresenceTextBox);
            Controls.Add(ClientIDBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "Form1";
            Text = "Form1";
            Load += Form1_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox ClientIDBox;
        private System.Windows.Forms.TextBox PresenceTextBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox DetailsBox;
        private System.Windows.Forms.TextBox StateBox;
        private System.Windows.Forms.TextBox TimestampBox;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox ButtonCheck1;
        private System.Windows.Forms.TextBox Button1Text;
        private System.Windows.Forms.TextBox Button1URL;
        private System.Windows.Forms.TextBox Button2URL;
        private System.Windows.Forms.TextBox Button2Text;
        private System.Windows.Forms.CheckBox ButtonCheck2;
        private System.Windows.Forms.TextBox BigImageTextbox;
        private System.Windows.Forms.TextBox SmallImageTextBox;
        private System.Windows.Forms.TextBox BigImageText;
        private System.Windows.Forms.TextBox SmallImageText;
        private System.Windows.Forms.Button KillPresenceButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.ListBox SavedPresets;
        private System.Windows.Forms.Button DeletePreset;
        private System.Windows.Forms.Button TogglePresets;
    }
}
