/*
 * The program's log: writes through System.Diagnostics.Trace, whose listeners (the log file) are
 * set in the program's configuration.
 */
using System;

namespace ZenneVio.RenmeVex.Utils
{
	public static class Trace
	{
		public static void Error(string message, Exception e)
		{
			System.Diagnostics.Trace.TraceError("{0}: {1}", message, e);
		}

		public static void Warning(string format, params object[] args)
		{
			System.Diagnostics.Trace.TraceWarning(format, args);
		}

		public static void Information(string message)
		{
			System.Diagnostics.Trace.TraceInformation(message);
		}
	}
}
