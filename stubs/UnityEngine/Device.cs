// Engine stand-in: replaces UnityEngine's Screen, SystemInfo, Handheld and StackTraceUtility for this project (no device).
using System;

namespace UnityEngine
{
	public static class Screen
	{
		static int w = 1280, h = 720;
		public static int width { get { return w; } }
		public static int height { get { return h; } }
		/// <summary>
		/// Fixed at 96 in this stub; Unity reports the display's actual DPI.
		/// </summary>
		public static float dpi { get { return 96f; } }
		public static int sleepTimeout { get; set; }
		public static Resolution currentResolution { get { return new Resolution { width = w, height = h }; } }
		public static void SetResolution(int width, int height, bool fullscreen) { w = width; h = height; }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "PC"; } }
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
	}

	public static class StackTraceUtility
	{
		public static string ExtractStackTrace() { return Environment.StackTrace; }
	}

	public static class Handheld
	{
		/// <summary>
		/// Plays nothing and always returns false in this stub, unlike Unity, which shows the movie
		/// full screen.
		/// </summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { return false; }
	}

	public enum FullScreenMovieControlMode
	{
	}

	public enum FullScreenMovieScalingMode
	{
	}

	public static class Profiler
	{
	}
}
