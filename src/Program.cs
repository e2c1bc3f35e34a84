/*
 * Runs MyJob on an STA thread, which clipboard and dialogs require.
 */
using System;

namespace WinAutomation.Jobs
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			new MyJob().Execute();
		}
	}
}
