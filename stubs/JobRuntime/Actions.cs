// Stand-in for the job runtime's actions (the host can't be had here): only the actions and members the job calls.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WinAutomation.Shared.Runtime;
using WinAutomation.Shared.Runtime.Variants;

namespace WinAutomation.Actions.Runtime.VariablesActions
{
	public static class Variables
	{
		// One random source for the whole run: new ones made in quick succession repeat their values.
		internal static readonly Random Random = new Random();

		public static void SetVariable(Variant value, ref Variant target)
		{
			target = value;
		}

		public static void CreateNewList(ref Variant list)
		{
			list = new ListVariant<Variant>();
		}

		// Makes a list of count random whole numbers from 'from' to 'to', both included.
		public static void GenerateRandomNumber(Variant from, Variant to, Variant count, ref Variant list, bool asList, bool allowRepeats)
		{
			ListVariant<NumericVariant> numbers = new ListVariant<NumericVariant>();
			for (int n = 0; n < ((NumericVariant)count).Value; n++)
			{
				numbers.Items.Add(new NumericVariant(Random.Next((int)((NumericVariant)from).Value, (int)((NumericVariant)to).Value + 1)));
			}
			list = numbers;
		}

		public static void AddItemToList(Variant list, Variant item)
		{
			list.Items.Add(item);
		}

		public static void ShuffleList(Variant list)
		{
			for (int n = list.Items.Count - 1; n > 0; n--)
			{
				int other = Random.Next(n + 1);
				object item = list.Items[n];
				list.Items[n] = list.Items[other];
				list.Items[other] = item;
			}
		}
	}
}

namespace WinAutomation.Actions.Runtime.Conditionals
{
	public static class Conditionals
	{
		// Operators: 0 equal, 1 not equal, 12 is empty, 13 is not empty.
		public static bool If(Variant value, Variant other, int op, bool ignoreCase)
		{
			switch (op)
			{
				case 0:
					return value == other;
				case 1:
					return value != other;
				case 12:
					return value.ToString().Length == 0;
				case 13:
					return value.ToString().Length != 0;
				default:
					throw new NotSupportedException("Unknown condition " + op);
			}
		}

		// Ends the job with the exit code; with endWithError the job ends as failed with the message.
		public static void EndJob(Variant exitCode, Variant errorMessage, bool endWithError)
		{
			Environment.ExitCode = (int)((NumericVariant)exitCode).Value;
			if (endWithError)
			{
				throw new ActionException(0, (string)errorMessage);
			}
			throw new JobStoppedAbruptlyException();
		}
	}
}

namespace WinAutomation.Actions.Runtime.SystemActions
{
	public static class SystemActions
	{
		// Runs the command line as Windows' command shell would, through /bin/sh with cmd's ^ escape as sh's \.
		public static void RunDOSCommand(Variant command, Variant arguments, ref Variant output, ref Variant errorOutput, ref Variant exitCode)
		{
			string line = ((string)command + " " + (string)arguments).Replace("^", "\\");
			ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "-c \"" + line.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			try
			{
				using (Process process = Process.Start(start))
				{
					System.Threading.Tasks.Task<string> errors = process.StandardError.ReadToEndAsync();
					output = new TextVariant(process.StandardOutput.ReadToEnd());
					errorOutput = new TextVariant(errors.Result);
					process.WaitForExit();
					exitCode = new NumericVariant(process.ExitCode);
				}
			}
			catch (Win32Exception ex)
			{
				throw new ActionException(1100901, "Failed to run the command: " + ex.Message, ex);
			}
		}
	}
}

namespace WinAutomation.Actions.Runtime.TextActions
{
	public static class TextActions
	{
		public static void ReplaceText(Variant source, Variant searchFor, Variant replaceWith, ref Variant destination, bool ignoreCase, bool useRegex, bool useEscapes)
		{
			destination = new TextVariant(((string)source).Replace((string)searchFor, (string)replaceWith));
		}

		// The job trims both ends (2).
		public static void TrimText(Variant source, ref Variant destination, int trimWhat)
		{
			destination = new TextVariant(((string)source).Trim());
		}

		// Splits on the given separator text into a list of texts.
		public static void SplitText(Variant source, Variant separator, ref Variant destination, int separatorKind, int standardSeparator, int times, bool regex)
		{
			ListVariant<TextVariant> parts = new ListVariant<TextVariant>();
			foreach (string part in ((string)source).Split(new string[] { (string)separator }, StringSplitOptions.None))
			{
				parts.Items.Add(new TextVariant(part));
			}
			destination = parts;
		}

		public static void CreateRandomText(ref Variant destination, bool upper, bool lower, bool digits, bool symbols, int minLength, int maxLength)
		{
			string pool = (upper ? "ABCDEFGHIJKLMNOPQRSTUVWXYZ" : "") + (lower ? "abcdefghijklmnopqrstuvwxyz" : "") + (digits ? "0123456789" : "") + (symbols ? "!#$%&*+-=?@_" : "");
			char[] text = new char[VariablesActions.Variables.Random.Next(minLength, maxLength + 1)];
			for (int n = 0; n < text.Length; n++)
			{
				text[n] = pool[VariablesActions.Variables.Random.Next(pool.Length)];
			}
			destination = new TextVariant(new string(text));
		}
	}
}

namespace WinAutomation.Actions.Runtime.DateTimeActions
{
	public static class DateTimeActions
	{
		public static void GetCurrentDateTime(ref Variant destination, bool universal)
		{
			destination = new DateTimeVariant(DateTime.Now);
		}
	}
}

namespace WinAutomation.Actions.Runtime.ClipboardActions
{
	public static class ClipboardActions
	{
		public static void SetClipboardText(Variant text)
		{
			Clipboard.SetText((string)text);
		}
	}
}

namespace WinAutomation.Actions.Runtime.FileFolderActions
{
	public static class FileFolderActions
	{
		// Writes the whole file anew; the job's encoding code 4 is taken as UTF-8 for both write and read.
		public static void WriteTextToFile(Variant filePath, Variant text, bool appendNewLine, bool overwrite, int encoding)
		{
			try
			{
				File.WriteAllText((string)filePath, (string)text);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				throw new ActionException(1040601, "Failed to write the file: " + ex.Message, ex);
			}
		}

		public static void ReadTextFromFile(Variant filePath, ref Variant text, bool asList, int encoding)
		{
			try
			{
				text = new TextVariant(File.ReadAllText((string)filePath));
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				throw new ActionException(1040701, "Failed to read the file: " + ex.Message, ex);
			}
		}
	}
}
