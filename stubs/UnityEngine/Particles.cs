// Engine stand-in: replaces UnityEngine's particle types for this project; they keep what is set and emit nothing.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public float playbackSpeed { get; set; } = 1f;
		public void Play() { }
	}

	public class ParticleEmitter : Component
	{
	}

	public class ParticleAnimator : Component
	{
	}

	public class ParticleRenderer : Renderer
	{
	}
}
