namespace Spine {
    /// <summary>Determines how a slot's bound attachment is displayed.</summary>
    public enum AttachmentType
    {
        /// <summary>Textured quad.</summary>
        region,
        /// <summary>Area defined by points.</summary>
        boundingbox,
        /// <summary>Textured triangles defined by points and UVs, with optional bone weighting and mesh tying. Can also be used as a vertex array for a line strip, triangles, etc.</summary>
        mesh,
        /// <summary>Same as mesh attachment, but with bone weighting.</summary>
        weightedmesh
    }
}
