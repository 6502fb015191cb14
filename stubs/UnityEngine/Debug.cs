// Engine stand-in: replaces UnityEngine's Debug (log to the console) for this project.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); Application.Report(message, "", LogType.Log); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); Application.Report(message, "", LogType.Warning); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); Application.Report(message, Environment.StackTrace, LogType.Error); }
		public static void LogException(Exception exception)
		{
			Console.Error.WriteLine("Exception: " + exception);
			Application.Report(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
		}
		/// <summary>
		/// Draws nothing in this stub; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}
}
