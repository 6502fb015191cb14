namespace Spine {
    public interface Timeline {
        /** Applies this timeline to one or more skeletons.
         * @param lastTime The last time the timeline was applied to the skeleton. Timelines relying on skeleton.Skeleton.time
         * should look at lastTime to determine if events should be fired. */
		void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha);
    }

	/// <summary>
	/// Unload takes an untyped object, so an implementation must cast it to its own texture type.
	/// </summary>
	public interface TextureLoader {
		void Load (AtlasPage page, string path);
		void Unload (System.Object texture);
	}
}
