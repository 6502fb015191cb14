// Engine stand-in: replaces UnityEngine's Time for this project; the frame loop in Engine advances it.
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		internal static double realOffset;
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float fixedTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
		/// <summary>
		/// Counts from this class's first use plus realOffset, where Unity counts from game start.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)(clock.Elapsed.TotalSeconds + realOffset); } }
	}
}
