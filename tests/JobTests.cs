using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

// Each test starts the built program with mono as the README does, under the X display the tests run in,
// and answers its dialogs with xdotool. They run one at a time: the job finds itself by process name.
public class JobTests : IDisposable
{
	const string Prompt = "^Write a reference to gereted password:$";
	const string Separator = "\r\n-------------------------------//-------------------------------";

	static string Metadata(string key) => typeof(JobTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == key).Value!;

	readonly string folder = Directory.CreateTempSubdirectory("job").FullName;
	string LogFile => Path.Combine(folder, "LogFile.txt");
	Process job = null!;

	// A job left running by a failed test would take the next test's keys.
	public void Dispose()
	{
		if (job != null && !job.HasExited)
		{
			job.Kill();
		}
		Directory.Delete(folder, true);
	}

	void Start(string programName = "automation_gerate_password.exe")
	{
		foreach (string file in Directory.GetFiles(Metadata("ProgramFolder")))
		{
			File.Copy(file, Path.Combine(folder, Path.GetFileName(file).Replace("automation_gerate_password.exe", programName)));
		}
		ProcessStartInfo start = new("mono", programName) { WorkingDirectory = folder, RedirectStandardError = true };
		start.Environment["MONO_IOMAP"] = "all";
		start.Environment["PATH"] = Metadata("StubsFolder") + ":" + start.Environment["PATH"];
		job = Process.Start(start)!;
	}

	static string Run(string program, params string[] arguments)
	{
		using Process process = Process.Start(new ProcessStartInfo(program, arguments) { RedirectStandardOutput = true })!;
		string output = process.StandardOutput.ReadToEnd();
		Assert.True(process.WaitForExit(30000), program + " did not finish");
		return output;
	}

	// Waits until a visible window's name matches, gives it a moment to take the focus, then types the text and presses the keys.
	static void Answer(string windowName, string text, params string[] keys)
	{
		Run("timeout", "30", "xdotool", "search", "--sync", "--onlyvisible", "--name", windowName);
		Thread.Sleep(700);
		if (text != "")
		{
			Run("xdotool", "type", text);
		}
		foreach (string key in keys)
		{
			Run("xdotool", "key", key);
		}
	}

	void AssertExit(int code, int seconds)
	{
		Assert.True(job.WaitForExit(seconds * 1000), "the job did not end in time");
		Assert.Equal(code, job.ExitCode);
	}

	// Types the reference, reads the clipboard while the success message shows, and returns the password written.
	string MakePassword(string reference)
	{
		Answer(Prompt, reference, "Return");
		Answer("^Sucess\\.\\.\\.$", "");
		string clipboard = Run("xclip", "-o", "-selection", "clipboard");
		AssertExit(0, 20);
		string password = Regex.Match(File.ReadAllText(LogFile), "\r\n\r\n" + reference + ": (.+)\r\n\r\nData Log: .+" + Separator + "$").Groups[1].Value;
		Assert.Equal(password, clipboard);
		return password;
	}

	[Fact]
	public void MakesAPasswordCopiesItAndLogsItWithTheReference()
	{
		Start();
		string password = MakePassword("my reference");
		Assert.StartsWith("Log file created at: ", File.ReadAllText(LogFile));
		Assert.Equal(12, password.Length);
		Assert.True(password.Count(char.IsDigit) >= 3, password);
		Assert.True(password.Count(char.IsLower) >= 3, password);
		Assert.True(password.Count(c => !char.IsLetterOrDigit(c)) >= 2, password);
	}

	[Fact]
	public void AnExistingLogKeepsItsContentAndGetsTheEntryBelow()
	{
		File.WriteAllText(LogFile, "Earlier entries\r\nstay as they are");
		Start();
		MakePassword("second");
		string log = File.ReadAllText(LogFile);
		Assert.StartsWith("Earlier entries\r\nstay as they are\r\n\r\nsecond: ", log);
		Assert.DoesNotContain("Log file created at:", log);
	}

	[Fact]
	public void CancelAsksNoGoesBackToThePromptAndYesEndsWithoutALog()
	{
		Start();
		Answer(Prompt, "", "Escape");
		Answer("^Are you sure\\?", "", "Return");
		Answer(Prompt, "", "Escape");
		Answer("^Are you sure\\?", "", "shift+Tab", "Return");
		// The success message would keep the job up for 5 seconds.
		AssertExit(0, 4);
		Assert.False(File.Exists(LogFile));
	}

	[Fact]
	public void WithoutTheAutomationRunningTheJobShowsTheErrorAndFails()
	{
		Start("renamed.exe");
		Answer("We cant find the \"automation_gerate_password\" automation", "", "Return");
		AssertExit(1, 20);
		Assert.Contains("We cant find the \"automation_gerate_password\" automation, please, check if the automation name as changed", job.StandardError.ReadToEnd());
		Assert.False(File.Exists(LogFile));
	}

	[Fact]
	public void AFailedWriteOfTheLogEndsTheJobAsFailed()
	{
		Directory.CreateDirectory(LogFile);
		Start();
		Answer(Prompt, "reference", "Return");
		AssertExit(1, 20);
		Assert.Contains("CreateLog", job.StandardError.ReadToEnd());
	}
}
