namespace Spine {
    /// <summary>Determines how images are blended with existing pixels when drawn.</summary>
    public enum BlendMode {
        /// <summary>
        /// No explicit values, so declaration order sets each integer.
        /// </summary>
        normal, additive, multiply, screen
    }
}
