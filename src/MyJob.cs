/*
 * Generates a random password from digits and three kinds of random text, copies it to the
 * clipboard, and can record it with a user-given reference in a text log under a base folder.
 * Execute puts five named delegates in JobFunctionsTable and then runs Main. Main picks the base
 * folder, either a fixed path or the folder that Dependence finds, and then calls GeratePass and
 * CreateLog in that order. The delegates share state through the string-keyed _Variables table
 * that InitializeVariables fills, and through captured locals that record the current function and
 * step for error reporting. Steps check the stop flag around each action and turn a stop request
 * into JobStoppedAbruptlyException, which Execute catches; failures in Dependence go through
 * Error, which shows info and ends the job.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using WinAutomation;
using WinAutomation.Shared.Runtime;
using WinAutomation.Shared.Runtime.Variants;
using WinAutomation.Actions.Runtime;
using WinAutomation.Actions.Runtime.VariablesActions;
using WinAutomation.Actions.Runtime.Conditionals;
using WinAutomation.Actions.Runtime.SystemActions;
using WinAutomation.Actions.Runtime.TextActions;
using WinAutomation.Actions.Runtime.ClipboardActions;
using WinAutomation.Actions.Runtime.DateTimeActions;
using WinAutomation.Actions.Runtime.DisplayActions;
using WinAutomation.Actions.Runtime.FileFolderActions;
namespace WinAutomation.Jobs
{
	/// <summary>
	/// All of the job's behaviour lives in Execute; _Variables, OnEnteringStep, the stop flag and
	/// the job events are used from the CompiledJob base rather than declared here.
	/// </summary>
	public class MyJob : CompiledJob
	{
		/// <summary>
		/// Runs once before MyJob is first used and sets a static string on CompiledJob, so the
		/// value is shared at type level rather than set per instance.
		/// </summary>
		static MyJob()
		{
			CompiledJob.WinAutomationProductVersion = "5.0.3.3954";
		}
		/// <summary>
		/// Declares every variable that the delegates read or write, each with its starting variant
		/// type; the delegates index _Variables by these exact names, so each name used later needs
		/// an entry here before Execute's functions run. Persistence is off: the name array is
		/// empty and encryption is disabled, and UpdateVariablesWithPersistentValues is called only
		/// after all the entries exist.
		/// </summary>
		public void InitializeVariables()
		{
			this._PersistentVariableNames = new string[0];
			this._EncryptPersistent = false;
			this._Variables.Add("hmlambient", new TextVariant());
			this._Variables.Add("originpath", new TextVariant());
			this._Variables.Add("output", new TextVariant());
			this._Variables.Add("errooutput", new TextVariant());
			this._Variables.Add("info", new TextVariant());
			this._Variables.Add("originsize", new TextVariant());
			// newpass is the list of password pieces; GeratePass rebuilds it with Create New List,
			// fills it, shuffles it and then joins its items into pass.
			this._Variables.Add("newpass", new ListVariant<Variant>());
			// numbers receives the random values from Generate Random Number, and each one is
			// copied into newpass.
			this._Variables.Add("numbers", new ListVariant<NumericVariant>());
			this._Variables.Add("currentchar", new NumericVariant());
			this._Variables.Add("specialcharacter", new TextVariant());
			this._Variables.Add("lowercase", new TextVariant());
			this._Variables.Add("rest", new TextVariant());
			// currentitem is a plain Variant because it takes each newpass element in turn, which
			// is either a number from numbers or a random text item.
			this._Variables.Add("currentitem", new Variant());
			// pass holds the joined password; GeratePass builds it, and the clipboard step, the
			// log entry and the success message all read it.
			this._Variables.Add("pass", new TextVariant());
			this._Variables.Add("datenow", new DateTimeVariant());
			this._Variables.Add("reference", new TextVariant());
			// buttonpressed is shared by the input dialog and the confirmation dialog in
			// CreateLog; each dialog overwrites it, and the loop's tests read whichever dialog
			// wrote last.
			this._Variables.Add("buttonpressed", new TextVariant());
			this._Variables.Add("currentfile", new TextVariant());
			UpdateVariablesWithPersistentValues();
		}
		/// <summary>
		/// Binds this job to the action runtime, creates the variables, puts the five functions in
		/// the table as delegates, runs Main, and reports the outcome through OnJobStopping and
		/// OnJobCompleted. The locals declared first are captured by every delegate, so they act as
		/// state shared across nested calls.
		/// </summary>
		public override void Execute()
		{
			// The job is stored in the runtime's static Job property before any action helper is
			// called, and InitializeVariables runs next because every delegate indexes _Variables.
			ActionRuntimeBase.Job = this;
			this.InitializeVariables();
			int tries = 0;
			// nameOfFunctionUnderExecution and currentActionOfJobFunction are assigned inside each
			// OnEnteringStep argument list, so they hold the last step entered across nested
			// calls. After Main runs Dependence, they still name Dependence's last step until Main
			// enters its next one, so a failure is reported against the step most recently
			// entered.
			string nameOfFunctionUnderExecution = null;
			int currentActionOfJobFunction = 0;
			// When Main finishes without an exception, these error locals keep their starting
			// values, and OnJobCompleted receives those values.
			string errorFunctionName = null;
			int errorActionNum = 0;
			int errorActionID = 0;
			string errorActionMessage = string.Empty;
			System.Exception errorActionException = null;
			CompiledJob._PlaybackSpeed = 0;
			// Delegates are looked up by name when they are called, so Main can call Dependence,
			// GeratePass and CreateLog, and Dependence can call Error, even though those are
			// stored further down; all five are in the table before Main is invoked at the end of
			// Execute. No delegate reads its bool parameter, and every call passes false.
			CompiledJob.JobFunctionsTable["Main"] = delegate(bool invokedThroughJumpstart)
			{
				// Every step follows the same pattern: reset tries, report the step with
				// OnEnteringStep, check the stop flag, perform the action, and check the flag
				// again. A stop found at any check throws JobStoppedAbruptlyException, which
				// unwinds through all nested delegates to Execute.
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 3, "Set Variable", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					// Set Variable pattern: rValue is made from the variable's current value with
					// CreateVariant, SetVariable writes lValue into it by reference, and the
					// result is stored back under the same key. Here hmlambient is set just before
					// the If below tests it.
					Variant lValue = new TextVariant("");
					Variant rValue = Variant.CreateVariant(this._Variables["hmlambient"]);
					Variables.SetVariable(lValue, ref rValue);
					this._Variables["hmlambient"] = rValue;
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 4, "If", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// This branch decides where the base folder comes from: the true branch sets
				// originpath to a fixed folder, and the else branch runs Dependence to derive
				// originpath from a running process. The number passed to Conditionals.If selects
				// the comparison, and Dependence tests the same variable with a different number.
				if (Conditionals.If(base._Variables["hmlambient"], null, 13, false))
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 5, "Set Variable", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						// On this branch originpath is a fixed folder written without a trailing
						// backslash, and CreateLog later adds "\LogFile.txt" to it.
						Variant lValue = new TextVariant("C:\\AutomationsRoomDEV\\CreateRandomPasswords");
						Variant rValue = Variant.CreateVariant(this._Variables["originpath"]);
						Variables.SetVariable(lValue, ref rValue);
						this._Variables["originpath"] = rValue;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					// The Else step is only reported here at the end of the true branch; no action
					// follows it.
					OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 6, "Else", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
				}
				else
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 7, "Run Function", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					// When this branch runs, Dependence must leave originpath as the program's
					// folder, because CreateLog appends "\LogFile.txt" to it.
					CompiledJob.JobFunctionsTable["Dependence"](false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 8, "End If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 10, "Run Function", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// GeratePass must finish before CreateLog, because CreateLog writes pass into the
				// log entry and shows it in the success message.
				CompiledJob.JobFunctionsTable["GeratePass"](false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "Main", currentActionOfJobFunction = 12, "Run Function", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// CreateLog reads originpath, which one of the two branches above set, and pass,
				// which GeratePass has just built.
				CompiledJob.JobFunctionsTable["CreateLog"](false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
			};
			// Finds the folder of the running process named in the PowerShell command and stores
			// it as text in originpath. It runs the command, calls Error on the failure cases,
			// strips the "Path :" label, splits the path on backslashes, and removes the last
			// segment. Worked through: "Path : C:\Tools\app.exe" loses its label, is trimmed,
			// splits into three items, and gives originsize 3 - 1 = 2. Item 2, "app.exe", is then
			// removed from the text, so originpath ends as "C:\Tools\".
			CompiledJob.JobFunctionsTable["Dependence"] = delegate(bool invokedThroughJumpstart)
			{
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 2, "If", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// The whole derivation runs only when this test on hmlambient passes; otherwise
				// Dependence returns without touching originpath.
				if (Conditionals.If(base._Variables["hmlambient"], null, 12, false))
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 4, "Run DOS Command", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					try
					{
						// The command runs through the DOS command action, so the pipe is escaped
						// with ^ to reach PowerShell instead of being taken by cmd; Format-List
						// Path prints the process's executable path after a "Path :" label, which
						// the Replace Text step below removes.
						Variant commandVariable = new TextVariant("PowerShell Get-Process automation_gerate_password ^| Format-List Path");
						Variant commandArgumentsVariable = new TextVariant("");
						Variant outputVariable = Variant.CreateVariant(this._Variables["output"]);
						Variant errorOutputVariable = Variant.CreateVariant(this._Variables["errooutput"]);
						// The exit code is not written back to any variable; only output and
						// errooutput are stored, and only after RunDOSCommand returns.
						Variant exitcodeVariable = null;
						SystemActions.RunDOSCommand(commandVariable, commandArgumentsVariable, ref outputVariable, ref errorOutputVariable, ref exitcodeVariable);
						this._Variables["output"] = outputVariable;
						this._Variables["errooutput"] = errorOutputVariable;
					}
					catch (ActionException ex)
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						if (ex.ID == 1100901)
						{
							try
							{
								// info is set before Error is called because Error shows it as the
								// dialog message and passes it to EndJob.
								Variant lValue = new TextVariant("We cant find the \"robo_vpn_connect\" automation, please, check if the automation name as changed");
								Variant rValue = Variant.CreateVariant(this._Variables["info"]);
								Variables.SetVariable(lValue, ref rValue);
								this._Variables["info"] = rValue;
							}
							catch (System.Exception)
							{
								throw;
							}
							CompiledJob.JobFunctionsTable["Error"](false);
						}
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 5, "If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					// When this test on errooutput passes, info gets the missing-automation
					// message and Error runs; the parsing steps below read output, not errooutput.
					if (Conditionals.If(base._Variables["errooutput"], null, 13, false))
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 6, "Set Variable", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							Variant lValue = new TextVariant("We cant find the \"automation_gerate_password\" automation, please, check if the automation name as changed");
							Variant rValue = Variant.CreateVariant(this._Variables["info"]);
							Variables.SetVariable(lValue, ref rValue);
							this._Variables["info"] = rValue;
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 7, "Run Function", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						CompiledJob.JobFunctionsTable["Error"](false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 8, "End If", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 9, "Replace Text", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						// Removes the "Path :" label that Format-List prints, leaving the path
						// text in output.
						Variant sourceTextVariable = this._Variables["output"];
						Variant searchForVariable = new TextVariant("Path :");
						Variant replaceWithVariable = new TextVariant("");
						Variant destinationVariable = Variant.CreateVariant(this._Variables["output"]);
						TextActions.ReplaceText(sourceTextVariable, searchForVariable, replaceWithVariable, ref destinationVariable, false, false, false);
						this._Variables["output"] = destinationVariable;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 10, "Trim Text", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						// Output is trimmed after the label is removed and before the split, so
						// that text is what the split sees.
						Variant sourceTextVariable = this._Variables["output"];
						Variant destinationVariable = Variant.CreateVariant(this._Variables["output"]);
						TextActions.TrimText(sourceTextVariable, ref destinationVariable, 2);
						this._Variables["output"] = destinationVariable;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 11, "Split Text", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						// Splitting on a single backslash turns originpath into a list of path
						// segments, so originpath holds a list, not text, from this step until the
						// final Replace Text; for "C:\Tools\app.exe" the list is "C:", "Tools",
						// "app.exe". The numeric arguments are passed to SplitText as given.
						Variant sourceTextVariable = this._Variables["output"];
						Variant separatorVariable = new TextVariant("\\");
						Variant destinationArrayVariable = Variant.CreateVariant(this._Variables["originpath"]);
						TextActions.SplitText(sourceTextVariable, separatorVariable, ref destinationArrayVariable, 2, 0, 1, false);
						this._Variables["originpath"] = destinationArrayVariable;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 12, "Set Variable", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						// Count minus 1 indexes the last segment of the list; for three segments
						// originsize becomes 2.
						Variant lValue = (Variant)this._Variables["originpath"].GetProperty("Count") - (Variant)new NumericVariant(1);
						Variant rValue = Variant.CreateVariant(this._Variables["originsize"]);
						Variables.SetVariable(lValue, ref rValue);
						this._Variables["originsize"] = rValue;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 14, "Replace Text", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						Variant sourceTextVariable = this._Variables["output"];
						// Output is searched for the last segment, the file name, which is
						// replaced with nothing. The result is written into originpath, which
						// turns originpath back from a list into text: the folder with its
						// trailing backslash.
						Variant searchForVariable = this._Variables["originpath"][this._Variables["originsize"]];
						Variant replaceWithVariable = new TextVariant("");
						Variant destinationVariable = Variant.CreateVariant(this._Variables["originpath"]);
						TextActions.ReplaceText(sourceTextVariable, searchForVariable, replaceWithVariable, ref destinationVariable, false, false, false);
						this._Variables["originpath"] = destinationVariable;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "Dependence", currentActionOfJobFunction = 15, "End If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
			};
			// Builds a new random password in newpass. It starts with the random values from
			// numbers, then adds 2 items into specialcharacter, 3 into lowercase and 4 into rest,
			// one Create Random Text result per iteration. The list is shuffled so the groups are
			// mixed, the items are joined into pass, and pass is copied to the clipboard. With k
			// random numbers, newpass holds k + 2 + 3 + 4 = k + 9 items.
			CompiledJob.JobFunctionsTable["GeratePass"] = delegate(bool invokedThroughJumpstart)
			{
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 1, "Create New List", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					// newpass starts as a fresh list, so items from an earlier run of GeratePass
					// are not carried into this password.
					Variant lValue = Variant.CreateVariant(this._Variables["newpass"]);
					Variables.CreateNewList(ref lValue);
					this._Variables["newpass"] = lValue;
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 3, "Generate Random Number", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					// Fills numbers with random values from 0 to 9; the third argument and the two
					// flags are passed to GenerateRandomNumber as given and govern how the values
					// are drawn.
					Variant fromVariable = new NumericVariant(0);
					Variant toVariable = new NumericVariant(9);
					Variant incrementByVariable = new NumericVariant(3);
					Variant destinationListVariable = Variant.CreateVariant(this._Variables["numbers"]);
					Variables.GenerateRandomNumber(fromVariable, toVariable, incrementByVariable, ref destinationListVariable, true, true);
					this._Variables["numbers"] = destinationListVariable;
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 4, "For Each", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// Each random number passes through currentchar and is appended to newpass, so the
				// numbers are the first items of the list before shuffling.
				foreach (object currentItem in this._Variables["numbers"])
				{
					this._Variables["currentchar"] = Variant.CreateVariant(currentItem);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 5, "Add Item to List", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						Variant listVariable = this._Variables["newpass"];
						Variant thisItemVariable = this._Variables["currentchar"];
						Variables.AddItemToList(listVariable, thisItemVariable);
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 6, "End Loop", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 9, "Loop", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					// Each loop setting is checked to be a NumericVariant; a failed check throws
					// InvalidCastException, which Execute reports with ID -1.
					Variant StartFrom = Variant.CreateVariant(new NumericVariant(1));
					if (!(StartFrom is NumericVariant))
					{
						throw new System.InvalidCastException("<Start From> must contain a numeric value");
					}
					Variant EndTo = Variant.CreateVariant(new NumericVariant(2));
					if (!(EndTo is NumericVariant))
					{
						throw new System.InvalidCastException("<End To> must contain a numeric value");
					}
					Variant IncrementBy = Variant.CreateVariant(new NumericVariant(1));
					if (!(IncrementBy is NumericVariant))
					{
						throw new System.InvalidCastException("<Increment By> must contain a numeric value");
					}
					// The loop includes EndTo in either direction. With 1 to 2, i = 1 passes i <
					// EndTo, i = 2 passes i == EndTo, and i = 3 fails all three tests, so the body
					// runs twice.
					for (Variant i = StartFrom; (StartFrom < EndTo && i < EndTo) || (StartFrom > EndTo && i > EndTo) || i == EndTo; i += IncrementBy)
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 10, "Create Random Text", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							Variant randomTextVariable = Variant.CreateVariant(this._Variables["specialcharacter"]);
							// Each call overwrites specialcharacter with a new random text, and
							// the next step appends it to newpass. This call sets only the fourth
							// of the four bool flags, unlike the calls in the two later loops.
							TextActions.CreateRandomText(ref randomTextVariable, false, false, false, true, 1, 1);
							this._Variables["specialcharacter"] = randomTextVariable;
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 11, "Add Item to List", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							Variant listVariable = this._Variables["newpass"];
							Variant thisItemVariable = this._Variables["specialcharacter"];
							Variables.AddItemToList(listVariable, thisItemVariable);
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 12, "End Loop", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 15, "Loop", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					Variant StartFrom = Variant.CreateVariant(new NumericVariant(1));
					if (!(StartFrom is NumericVariant))
					{
						throw new System.InvalidCastException("<Start From> must contain a numeric value");
					}
					Variant EndTo = Variant.CreateVariant(new NumericVariant(3));
					if (!(EndTo is NumericVariant))
					{
						throw new System.InvalidCastException("<End To> must contain a numeric value");
					}
					Variant IncrementBy = Variant.CreateVariant(new NumericVariant(1));
					if (!(IncrementBy is NumericVariant))
					{
						throw new System.InvalidCastException("<Increment By> must contain a numeric value");
					}
					// The same inclusive loop with EndTo 3: i = 1, 2 and 3 run and i = 4 stops it,
					// so three items are added.
					for (Variant i = StartFrom; (StartFrom < EndTo && i < EndTo) || (StartFrom > EndTo && i > EndTo) || i == EndTo; i += IncrementBy)
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 16, "Create Random Text", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							Variant randomTextVariable = Variant.CreateVariant(this._Variables["lowercase"]);
							// Only the second bool flag is true here; each result overwrites
							// lowercase and is appended to newpass on the next step.
							TextActions.CreateRandomText(ref randomTextVariable, false, true, false, false, 1, 1);
							this._Variables["lowercase"] = randomTextVariable;
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 17, "Add Item to List", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							Variant listVariable = this._Variables["newpass"];
							Variant thisItemVariable = this._Variables["lowercase"];
							Variables.AddItemToList(listVariable, thisItemVariable);
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 18, "End Loop", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 21, "Loop", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					Variant StartFrom = Variant.CreateVariant(new NumericVariant(1));
					if (!(StartFrom is NumericVariant))
					{
						throw new System.InvalidCastException("<Start From> must contain a numeric value");
					}
					Variant EndTo = Variant.CreateVariant(new NumericVariant(4));
					if (!(EndTo is NumericVariant))
					{
						throw new System.InvalidCastException("<End To> must contain a numeric value");
					}
					Variant IncrementBy = Variant.CreateVariant(new NumericVariant(1));
					if (!(IncrementBy is NumericVariant))
					{
						throw new System.InvalidCastException("<Increment By> must contain a numeric value");
					}
					// EndTo 4 gives four iterations, i = 1 to 4, so four rest items are appended.
					for (Variant i = StartFrom; (StartFrom < EndTo && i < EndTo) || (StartFrom > EndTo && i > EndTo) || i == EndTo; i += IncrementBy)
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 22, "Create Random Text", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							Variant randomTextVariable = Variant.CreateVariant(this._Variables["rest"]);
							// All four bool flags are true, which combines the flags the two
							// earlier calls set one at a time.
							TextActions.CreateRandomText(ref randomTextVariable, true, true, true, true, 1, 1);
							this._Variables["rest"] = randomTextVariable;
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 23, "Add Item to List", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							Variant listVariable = this._Variables["newpass"];
							Variant thisItemVariable = this._Variables["rest"];
							Variables.AddItemToList(listVariable, thisItemVariable);
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 24, "End Loop", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 26, "Shuffle List", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					Variant listVariable = this._Variables["newpass"];
					// Shuffles newpass in place, mixing the numbers with the generated text; the
					// join below follows the shuffled order.
					Variables.ShuffleList(listVariable);
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 27, "For Each", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// Joins the shuffled items into pass in list order. When the test on pass passes,
				// pass is set to the current item; otherwise the current item is appended to it.
				foreach (object currentItem in this._Variables["newpass"])
				{
					this._Variables["currentitem"] = Variant.CreateVariant(currentItem);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 28, "If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					if (Conditionals.If(base._Variables["pass"], null, 12, false))
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 29, "Set Variable", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							// pass is replaced by the current item as it stands, which starts the
							// password from that item whenever this branch is taken.
							Variant lValue = this._Variables["currentitem"];
							Variant rValue = Variant.CreateVariant(this._Variables["pass"]);
							Variables.SetVariable(lValue, ref rValue);
							this._Variables["pass"] = rValue;
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 30, "Else", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
					}
					else
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 31, "Set Variable", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						{
							// Appends the current item: with pass "7a" and currentitem "#", pass
							// becomes "7a#".
							Variant lValue = (Variant)new TextVariant("") + this._Variables["pass"] + this._Variables["currentitem"];
							Variant rValue = Variant.CreateVariant(this._Variables["pass"]);
							Variables.SetVariable(lValue, ref rValue);
							this._Variables["pass"] = rValue;
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 32, "End If", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 33, "End Loop", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "GeratePass", currentActionOfJobFunction = 34, "Set Clipboard Text", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// Only ActionException ID 1020201 is rethrown. Any other failure to set the
				// clipboard is swallowed, so the job still goes on to CreateLog and to the success
				// message, which says the password is in the clipboard.
				try
				{
					Variant textToCopyVariable = this._Variables["pass"];
					ClipboardActions.SetClipboardText(textToCopyVariable);
				}
				catch (ActionException ex)
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					if (ex.ID == 1020201)
					{
						throw;
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
			};
			// Asks for a reference for the new password. On OK it adds an entry with the
			// reference, pass and the current date and time to LogFile.txt under originpath, first
			// writing a header if the file is missing. The while loop stands in for a Label and a
			// Go To: after any other answer, a confirmation dialog either sends control back to
			// the input dialog or leaves the loop without logging, and the job then reaches End
			// Job. logWritten tells these two exits apart.
			CompiledJob.JobFunctionsTable["CreateLog"] = delegate(bool invokedThroughJumpstart)
			{
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 1, "Label", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				// logWritten is set only on the OK path after the entry is written; it stays false
				// when the loop is left through the confirmation dialog or ended by a stop
				// request.
				bool logWritten = false;
				// The loop condition ends the loop once a stop is requested; the check just after
				// the loop then throws JobStoppedAbruptlyException before End Job is reached.
				while (!CompiledJob.JobStopRequestReceived)
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 2, "Get Current Date and Time", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						// The date and time are read again on each pass of the loop, so a repeated
						// prompt, and the log entry, use the time of the latest attempt.
						Variant currentDateTimeVariable = Variant.CreateVariant(this._Variables["datenow"]);
						DateTimeActions.GetCurrentDateTime(ref currentDateTimeVariable, false);
						this._Variables["datenow"] = currentDateTimeVariable;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 3, "Display Input Dialog", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					try
					{
						// The prompt ends with datenow, so the user sees the same timestamp that
						// is later written into the entry.
						Variant promptTextVariable = (Variant)new TextVariant("") + (Variant)new TextVariant("Write a reference to gereted password:\r\n\r\nEx: xxxxx password: xxxxxxx ") + this._Variables["datenow"];
						Variant captionVariable = new TextVariant("Write a reference to gereted password:");
						Variant initialValueVariable = new TextVariant("");
						Variant resultVariable = Variant.CreateVariant(this._Variables["reference"]);
						Variant buttonPressedVariable = Variant.CreateVariant(this._Variables["buttonpressed"]);
						DisplayActions.ShowInputDialog(promptTextVariable, captionVariable, initialValueVariable, ref resultVariable, ref buttonPressedVariable, false, false, true);
						this._Variables["reference"] = resultVariable;
						this._Variables["buttonpressed"] = buttonPressedVariable;
					}
					catch (ActionException ex)
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						if (ex.ID == 1110201)
						{
							throw;
						}
						if (ex.ID == 1110202)
						{
							throw;
						}
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 4, "If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					// buttonpressed is compared with "OK": that path writes the log and leaves the
					// loop, and any other result goes on to the confirmation dialog.
					if (Conditionals.If(base._Variables["buttonpressed"], new TextVariant("OK"), 0, false))
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 5, "If File Exists", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						// The log path joins originpath and "\LogFile.txt". If that file is
						// missing, a header with the creation time and a separator line is written
						// before the read below.
						if (!System.IO.File.Exists((string)((Variant)new TextVariant("") + this._Variables["originpath"] + (Variant)new TextVariant("\\LogFile.txt"))))
						{
							if (CompiledJob.JobStopRequestReceived)
							{
								throw new JobStoppedAbruptlyException();
							}
							tries = 0;
							OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 7, "Write Text to File", false);
							if (CompiledJob.JobStopRequestReceived)
							{
								throw new JobStoppedAbruptlyException();
							}
							try
							{
								// The header write rethrows only the two listed IDs; any other
								// write failure is swallowed, and the step goes on to the read.
								Variant filePathVariable = (Variant)new TextVariant("") + this._Variables["originpath"] + (Variant)new TextVariant("\\LogFile.txt");
								Variant textContentsVariable = (Variant)new TextVariant("") + (Variant)new TextVariant("Log file created at: ") + this._Variables["datenow"] + (Variant)new TextVariant("\r\n-------------------------------//-------------------------------");
								FileFolderActions.WriteTextToFile(filePathVariable, textContentsVariable, false, true, 4);
							}
							catch (ActionException ex)
							{
								if (CompiledJob.JobStopRequestReceived)
								{
									throw new JobStoppedAbruptlyException();
								}
								if (ex.ID == 1040601)
								{
									throw;
								}
								if (ex.ID == 1040602)
								{
									throw;
								}
							}
							if (CompiledJob.JobStopRequestReceived)
							{
								throw new JobStoppedAbruptlyException();
							}
							tries = 0;
							OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 8, "End If", false);
							if (CompiledJob.JobStopRequestReceived)
							{
								throw new JobStoppedAbruptlyException();
							}
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 10, "Read Text from File", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						try
						{
							// Reads the whole log into currentfile. The write below starts its
							// text with currentfile, so it depends on this read running first. If
							// the read fails with an ID that is not listed, currentfile keeps its
							// earlier value.
							Variant filePathVariable = (Variant)new TextVariant("") + this._Variables["originpath"] + (Variant)new TextVariant("\\\\LogFile.txt");
							Variant textContentsVariable = Variant.CreateVariant(this._Variables["currentfile"]);
							FileFolderActions.ReadTextFromFile(filePathVariable, ref textContentsVariable, false, 4);
							this._Variables["currentfile"] = textContentsVariable;
						}
						catch (ActionException ex)
						{
							if (CompiledJob.JobStopRequestReceived)
							{
								throw new JobStoppedAbruptlyException();
							}
							if (ex.ID == 1040701)
							{
								throw;
							}
							if (ex.ID == 1040702)
							{
								throw;
							}
							if (ex.ID == 1040703)
							{
								throw;
							}
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 12, "Write Text to File", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						try
						{
							Variant filePathVariable = (Variant)new TextVariant("") + this._Variables["originpath"] + (Variant)new TextVariant("\\\\LogFile.txt");
							// The entry is a blank line, the reference, ": ", pass, another blank
							// line, "Data Log: " with datenow, and then the separator line the
							// header uses; for reference "mail" and pass "7a#" the new part starts
							// "mail: 7a#".
							Variant textContentsVariable = (Variant)new TextVariant("") + this._Variables["currentfile"] + (Variant)new TextVariant("\r\n\r\n") + this._Variables["reference"] + (Variant)new TextVariant(": ") + this._Variables["pass"] + (Variant)new TextVariant("\r\n\r\nData Log: ") + this._Variables["datenow"] + (Variant)new TextVariant("\r\n-------------------------------//-------------------------------");
							FileFolderActions.WriteTextToFile(filePathVariable, textContentsVariable, false, true, 4);
						}
						catch (ActionException ex)
						{
							if (CompiledJob.JobStopRequestReceived)
							{
								throw new JobStoppedAbruptlyException();
							}
							if (ex.ID == 1040601)
							{
								throw;
							}
							if (ex.ID == 1040602)
							{
								throw;
							}
						}
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						tries = 0;
						OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 13, "Else", false);
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						// Marks the entry as written and leaves the loop, which skips the
						// confirmation dialog and End Job; the Else step reported just before has
						// no action of its own.
						logWritten = true;
						break;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 14, "Display Message", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					try
					{
						// Reached only when the input dialog did not pass the "OK" test. The
						// numeric arguments are passed to ShowDialog as given, and the chosen
						// button replaces buttonpressed for the test below.
						Variant messageVariable = new TextVariant("Are you sure?\r\nIf you continue the automation don't will gerate the log file!");
						Variant titleVariable = new TextVariant("");
						Variant buttonPressedVariable = Variant.CreateVariant(this._Variables["buttonpressed"]);
						DisplayActions.ShowDialog(messageVariable, titleVariable, ref buttonPressedVariable, 2, 2, 1, false, 3, true);
						this._Variables["buttonpressed"] = buttonPressedVariable;
					}
					catch (ActionException ex)
					{
						if (CompiledJob.JobStopRequestReceived)
						{
							throw new JobStoppedAbruptlyException();
						}
						if (ex.ID == 1110101)
						{
							throw;
						}
						if (ex.ID == 1110102)
						{
							throw;
						}
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 15, "If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					// When this test of buttonpressed against "Yes" fails, the loop ends with
					// logWritten false and control goes to End Job. When it passes, the Go To step
					// is reported and the loop starts again at the date and input dialog.
					if (!Conditionals.If(base._Variables["buttonpressed"], new TextVariant("Yes"), 1, false))
					{
						break;
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 16, "Go To", false);
				}
				// Runs only when the loop ended without writing the log; EndJob gets exit code 0
				// and no error message, and its final flag is false, the reverse of the one Error
				// passes.
				if (!logWritten)
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 18, "End Job", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					{
						Variant exitCode = new NumericVariant(0);
						Variant errorMessage = null;
						Conditionals.EndJob(exitCode, errorMessage, false);
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 19, "End If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					tries = 0;
					OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 20, "End If", false);
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "CreateLog", currentActionOfJobFunction = 21, "Display Message", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				try
				{
					// Reached after the log entry is written; the message shows pass and says it
					// is in the clipboard. Any ActionException other than the two listed IDs is
					// swallowed, and CreateLog returns normally.
					Variant messageVariable = (Variant)new TextVariant("") + (Variant)new TextVariant("Sucess!\r\n\r\nThe password gerated was: ") + this._Variables["pass"] + (Variant)new TextVariant("\r\nAnd then is in your clipboard");
					Variant titleVariable = new TextVariant("Sucess...");
					Variant buttonPressedVariable = null;
					DisplayActions.ShowDialog(messageVariable, titleVariable, ref buttonPressedVariable, 1, 0, 0, true, 5, true);
				}
				catch (ActionException ex)
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					if (ex.ID == 1110101)
					{
						throw;
					}
					if (ex.ID == 1110102)
					{
						throw;
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
			};
			// Shows the text in info as the message, then ends the job through EndJob with info as
			// the error message. Both callers in Dependence set info just before calling Error.
			CompiledJob.JobFunctionsTable["Error"] = delegate(bool invokedThroughJumpstart)
			{
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "Error", currentActionOfJobFunction = 1, "Display Message", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				try
				{
					Variant messageVariable = this._Variables["info"];
					Variant titleVariable = new TextVariant("Some error occurrent...");
					Variant buttonPressedVariable = null;
					// The message comes straight from info; the two listed IDs are rethrown, and
					// any other ActionException is swallowed so that EndJob is still called.
					DisplayActions.ShowDialog(messageVariable, titleVariable, ref buttonPressedVariable, 4, 0, 0, true, 60, true);
				}
				catch (ActionException ex)
				{
					if (CompiledJob.JobStopRequestReceived)
					{
						throw new JobStoppedAbruptlyException();
					}
					if (ex.ID == 1110101)
					{
						throw;
					}
					if (ex.ID == 1110102)
					{
						throw;
					}
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				tries = 0;
				OnEnteringStep(nameOfFunctionUnderExecution = "Error", currentActionOfJobFunction = 2, "End Job", false);
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
				{
					Variant exitCode = new NumericVariant(0);
					Variant errorMessage = this._Variables["info"];
					// info is passed as the error message with the last flag true, unlike the End
					// Job in CreateLog, which passes no message and false.
					Conditionals.EndJob(exitCode, errorMessage, true);
				}
				if (CompiledJob.JobStopRequestReceived)
				{
					throw new JobStoppedAbruptlyException();
				}
			};
			// Main is invoked only after all five delegates are in the table. A stop request
			// arrives here as JobStoppedAbruptlyException and returns at once, which skips
			// OnJobStopping and OnJobCompleted.
			try
			{
				CompiledJob.JobFunctionsTable["Main"](false);
			}
			catch (JobStoppedAbruptlyException)
			{
				return;
			}
			catch (ActionException ex)
			{
				if (CompiledJob.JobStopRequestReceived)
				{
					return;
				}
				errorActionID = ex.ID;
				errorFunctionName = nameOfFunctionUnderExecution;
				errorActionNum = currentActionOfJobFunction;
				errorActionMessage = ex.Message;
				errorActionException = ex.InnerException;
			}
			catch (System.Exception ex)
			{
				errorActionID = -1;
				errorFunctionName = nameOfFunctionUnderExecution;
				errorActionNum = currentActionOfJobFunction;
				errorActionMessage = ex.Message;
				errorActionException = ex;
			}
			// Both events fire after a normal finish and after a reported failure. After a normal
			// finish, OnJobCompleted receives ID 0, an empty message, a null function name, step 0
			// and a null exception.
			base.OnJobStopping(new CompiledJob.JobStoppingEventArgs());
			base.OnJobCompleted(errorActionID, errorActionMessage, errorFunctionName, errorActionNum, errorActionException);
		}
	}
}
