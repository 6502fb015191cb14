// Spine stand-in: replaces the Spine runtime's skeleton, slot, atlas page, list and event types for this project; nothing is animated.
namespace Spine
{
	public class Skeleton
	{
	}

	public class Slot
	{
	}

	public class AtlasPage
	{
	}

	public class ExposedList<T>
	{
	}

	public class Event
	{
	}
}
