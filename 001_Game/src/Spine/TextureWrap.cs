/*
 * Three ways a texture may wrap outside its normal coordinate range.
 */
namespace Spine
{
	public enum TextureWrap {
		MirroredRepeat, ClampToEdge, Repeat
	}
}
