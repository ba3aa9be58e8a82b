/*
 * Sends Windows service custom commands to the master or bridge server service. A command can be
 * given as a ServiceCustomCommand, as a raw number, or as "-s" command-line arguments, and each
 * entry point narrows down to the enum overload of Execute. Messages are written both to Trace and
 * to Verboser.
 */
using System;
using System.ServiceProcess;
using System.Diagnostics;

using de.syriRia.Common;
using static de.syriRia.Common.Utility;
using de.syriRia.Diagnostics;

namespace de.syriRia.Net
{
	public static class ServiceCustomCommands
	{
		static void ReportMessage(string message)
		{
			Trace.WriteLine(message);
			Verboser.WriteLineVerbose(message);
		} //end-method

		static void ReportError(string message)
		{
			Trace.WriteLine(message);
			Verboser.WriteLineError(message);
		} //end-method

		static void ReportError(Exception ex)
		{
			Trace.WriteLine(MdException.FullMessage(ex));
			Verboser.WriteLineError(ex);
		} //end-method

		/// <summary>
		/// Accepts numbers from 128 to 256 inclusive that are also defined in ServiceCustomCommand.
		/// Example: 100 is rejected by the range check, and 200 passes only if the enum defines it.
		/// On false, command stays 0.
		/// </summary>
		public static bool CheckCommmandNumber(int number, out ServiceCustomCommand command)
		{
			bool result = true;
			command = 0;

			if (number < 128 || number > 256)
			{
				ReportError(String.Format("Server.OnCustomCommand: Illegal command number {0}. Command numbers must be between 128 and 256", number.ToString()));
				result = false;
			} //end-if
			else if (Enum.IsDefined(typeof (ServiceCustomCommand), number))
			{
				command = (ServiceCustomCommand) number;
				result = true;
			} //end-else-if
			else
			{
				ReportError(String.Format("Server.OnCustomCommand: Command {0} (Number = {1}) not registered", command.ToString(), number.ToString()));
				result = false;
			} //end-else

			return result;
		} //end-method

		/// <summary>
		/// A null machine becomes ".", the local machine for ServiceController. The mode picks the
		/// service name, and that name is matched exactly against the services on that machine. If
		/// nothing matches, no command is sent but true is still returned. Any exception, such as
		/// an unreachable machine or a rejected command, yields false.
		/// </summary>
		public static bool Execute(ModeOfOperation opMode, string machine, ServiceCustomCommand command)
		{
			bool result = true;
			ServiceController controller = null;
			string serviceName = null;

			try
			{
				if (machine == null)
				{
					machine = ".";
				} //end-if

				ReportMessage(String.Format("Send service custom command {0}(number={1}) to {2} on machine {3}", command.ToString(), ((int)command).ToString(), opMode.ToString(), machine));

				if (opMode == ModeOfOperation.MasterServer)
				{
					serviceName = "syriRiaServer";
				} //end-if
				else if (opMode == ModeOfOperation.BridgeServer)
				{
					serviceName = "syriRiaServerB";
				} //end-else

				if (result)
				{
					ServiceController[] lscontroller = ServiceController.GetServices(machine);

					foreach (ServiceController sc in lscontroller)
					{
						if (sc.ServiceName == serviceName)
						{
							controller = sc;
							break;
						} //end-if
					} //end-foreach

					if (controller != null)
					{
						controller.ExecuteCommand((int)command);
					} //end-if
				} //end-if
			}
			catch (Exception ex)
			{
				result = false;
				ReportError(ex);
			} //end-try-catch

			return result;
		} //end-method

		/// <summary>
		/// The number is validated first. An invalid number returns false without contacting any
		/// service.
		/// </summary>
		public static bool Execute(ModeOfOperation opMode, string machine, int number)
		{
			bool result = true;
			ServiceCustomCommand command;

			if (CheckCommmandNumber(number, out command))
			{
				result = Execute(opMode, machine, command);
			} //end-if
			else
			{
				result = false;
			} //end-else

			return result;
		} //end-method

		/// <summary>
		/// foundServiceCommand tells the caller whether "-s" was present. Without it, nothing runs
		/// and true is returned. Otherwise the "-s" arguments are the target, the command and an
		/// optional machine name.
		/// </summary>
		public static bool Execute(string[] args, out bool foundServiceCommand)
		{
			foundServiceCommand = false;
			bool result = true;

			try
			{
				ModeOfOperation target = ModeOfOperation.Undefined;
				// -1 marks "no command matched", since the enum name lookup below may find
				// nothing.
				ServiceCustomCommand command = (ServiceCustomCommand)(-1);

				string[] scArgs;
				foundServiceCommand = Utility.ParseCommandLine(args, "-s", out scArgs);

				if (foundServiceCommand)
				{
					if (scArgs.Length >= 2)
					{
						string target_String = scArgs[0];
						string command_String = scArgs[1];

						string machine = null;
						if (scArgs.Length >= 3)
						{
							machine = scArgs[2];
						} //end-if

						// get command
						if (String.Compare(target_String, "bridge", true) == 0 || String.Compare(target_String, "b", true) == 0)
						{
							target = ModeOfOperation.BridgeServer;
						} //end-if
						else if (String.Compare(target_String, "master", true) == 0 || String.Compare(target_String, "m", true) == 0)
						{
							target = ModeOfOperation.MasterServer;
						} //end-else if

						// Names are compared case-insensitively before Enum.Parse is called, so an
						// unknown name falls through to the usage error instead of throwing.
						// Example: "-s b xyz" with no enum name xyz logs an invalid command plus
						// the usage line and returns false.
						string[] commands = Enum.GetNames(typeof(ServiceCustomCommand));
						foreach (string s in commands)
						{
							if (String.Compare(s, command_String, true) == 0)
							{
								command = (ServiceCustomCommand)Enum.Parse(typeof(ServiceCustomCommand), command_String, true);
								break;
							} //end-if
						} //end-foreach

						// execute	
						if (target != ModeOfOperation.Undefined && command != (ServiceCustomCommand)(-1))
						{
							result = Execute(target, machine, command);
						} //end-if
						else
						{
							if (target == ModeOfOperation.Undefined)
							{
								ReportError(String.Format("Invalid target '{0}' must be in ('bridge'|'master'|'b'|'m') ", target_String));
							} //end-if

							if (command == (ServiceCustomCommand)(-1))
							{
								ReportError(String.Format("Invalid command '{0}'.", command_String));
							} //end-if

							ReportError(String.Format("USAGE: -s ('bridge'|'master'|'b'|'m') command [machine name]"));
							result = false;
						} //end-else
					} //end-if
					else
					{
						ReportError(String.Format("Not enough parameters."));
						ReportError(String.Format("USAGE: -s ('bridge'|'master'|'b'|'m') command [machine name]"));
						result = false;
					} //end-else
				} //end-if
			}
			catch (Exception ex)
			{
				result = false;
				ReportError(ex);
			} //end-try-catch

			return result;
		} //end-method
	} //end-class
} //end-namespace
