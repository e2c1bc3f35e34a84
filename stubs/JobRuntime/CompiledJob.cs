// Stand-in for the job runtime's host types (the host can't be had here): only what the job uses.
using System;
using System.Collections.Generic;
using WinAutomation.Shared.Runtime.Variants;

namespace WinAutomation
{
	// The base of a compiled job: its variables, its function table and the events the host raises.
	public abstract class CompiledJob
	{
		public static string WinAutomationProductVersion;
		public static int _PlaybackSpeed;
		public static bool JobStopRequestReceived;
		public static Dictionary<string, Action<bool>> JobFunctionsTable = new Dictionary<string, Action<bool>>();

		protected string[] _PersistentVariableNames;
		protected bool _EncryptPersistent;
		protected Dictionary<string, Variant> _Variables = new Dictionary<string, Variant>();

		public abstract void Execute();

		// Restores the variables named in _PersistentVariableNames; no value is kept between runs here.
		protected void UpdateVariablesWithPersistentValues()
		{
		}

		// The host shows the step in progress; nothing shows it here.
		protected void OnEnteringStep(string functionName, int actionNumber, string actionName, bool invokedThroughJumpstart)
		{
		}

		public class JobStoppingEventArgs : EventArgs
		{
		}

		protected void OnJobStopping(JobStoppingEventArgs e)
		{
		}

		// A failed job names its function, step and message on standard error and exits with code 1.
		protected void OnJobCompleted(int errorActionID, string errorActionMessage, string errorFunctionName, int errorActionNum, Exception errorActionException)
		{
			if (errorFunctionName == null)
			{
				return;
			}
			Console.Error.WriteLine("The job failed in function " + errorFunctionName + ", step " + errorActionNum + ": " + errorActionMessage);
			Environment.ExitCode = 1;
		}
	}
}

namespace WinAutomation.Shared.Runtime
{
	public class ActionException : Exception
	{
		public readonly int ID;

		public ActionException(int id, string message, Exception innerException = null) : base(message, innerException)
		{
			ID = id;
		}
	}

	public class JobStoppedAbruptlyException : Exception
	{
	}
}

namespace WinAutomation.Actions.Runtime
{
	public static class ActionRuntimeBase
	{
		public static CompiledJob Job;
	}
}
