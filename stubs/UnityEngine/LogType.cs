// Engine stand-in: replaces UnityEngine's LogType (kind of a log message) for this project.
namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }
}
