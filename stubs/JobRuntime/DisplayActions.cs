// Stand-in for the job runtime's display actions (the host can't be had here): Windows Forms dialogs for the calls the job makes.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinAutomation.Shared.Runtime.Variants;

namespace WinAutomation.Actions.Runtime.DisplayActions
{
	public static class DisplayActions
	{
		private static readonly Dictionary<int, Icon> Icons = new Dictionary<int, Icon> { { 1, SystemIcons.Information }, { 2, SystemIcons.Question }, { 4, SystemIcons.Error } };
		private static readonly Dictionary<int, string[]> Buttons = new Dictionary<int, string[]> { { 0, new[] { "OK" } }, { 2, new[] { "Yes", "No" } } };

		// The prompt with a text box holding the initial value, OK (Enter) and Cancel.
		public static void ShowInputDialog(Variant promptText, Variant caption, Variant initialValue, ref Variant result, ref Variant buttonPressed, bool masked, bool multiline, bool keepOnTop)
		{
			TextBox input = new TextBox();
			input.Text = (string)initialValue;
			input.Width = 300;
			buttonPressed = new TextVariant(Show((string)promptText, (string)caption, null, input, new[] { "OK", "Cancel" }, 0, 0, keepOnTop));
			result = new TextVariant(input.Text);
		}

		// A message with an icon (1 information, 2 question, 4 error) and buttons (0 OK, 2 Yes and No);
		// defaultButton counts from 0; closeAutomatically closes it after timeoutSeconds.
		public static void ShowDialog(Variant message, Variant title, ref Variant buttonPressed, int icon, int buttons, int defaultButton, bool closeAutomatically, int timeoutSeconds, bool keepOnTop)
		{
			buttonPressed = new TextVariant(Show((string)message, (string)title, Icons[icon], null, Buttons[buttons], defaultButton, closeAutomatically ? timeoutSeconds : 0, keepOnTop));
		}

		// Shows the dialog and returns the button pressed; closing the window counts as the last button.
		private static string Show(string text, string caption, Icon icon, TextBox input, string[] buttonNames, int defaultButton, int timeoutSeconds, bool keepOnTop)
		{
			using (Form form = new Form())
			using (Timer timer = new Timer())
			{
				string pressed = buttonNames[buttonNames.Length - 1];
				form.Text = caption;
				form.TopMost = keepOnTop;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.AutoSize = true;
				form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				FlowLayoutPanel layout = new FlowLayoutPanel();
				layout.FlowDirection = FlowDirection.TopDown;
				layout.AutoSize = true;
				layout.Padding = new Padding(10);
				form.Controls.Add(layout);
				FlowLayoutPanel message = new FlowLayoutPanel();
				message.AutoSize = true;
				message.WrapContents = false;
				layout.Controls.Add(message);
				if (icon != null)
				{
					PictureBox picture = new PictureBox();
					picture.Image = icon.ToBitmap();
					picture.SizeMode = PictureBoxSizeMode.AutoSize;
					message.Controls.Add(picture);
				}
				Label label = new Label();
				label.Text = text;
				label.AutoSize = true;
				message.Controls.Add(label);
				if (input != null)
				{
					layout.Controls.Add(input);
				}
				FlowLayoutPanel row = new FlowLayoutPanel();
				row.AutoSize = true;
				layout.Controls.Add(row);
				Button[] buttons = new Button[buttonNames.Length];
				for (int n = 0; n < buttons.Length; n++)
				{
					string name = buttonNames[n];
					buttons[n] = new Button();
					buttons[n].Text = name;
					buttons[n].Click += delegate
					{
						pressed = name;
						form.Close();
					};
					row.Controls.Add(buttons[n]);
				}
				form.AcceptButton = buttons[defaultButton];
				form.CancelButton = buttons[buttons.Length - 1];
				form.ActiveControl = input ?? (Control)buttons[defaultButton];
				timer.Interval = System.Math.Max(timeoutSeconds, 1) * 1000;
				timer.Tick += delegate
				{
					form.Close();
				};
				timer.Enabled = timeoutSeconds > 0;
				form.ShowDialog();
				return pressed;
			}
		}
	}
}
