/*
 * Sprite driver that looks up the sprite's logic of type T at a fixed index on first read and
 * caches a non-null result.
 */
namespace Game.Brivotra
{
	public class SpriteSingleDriver<T> : SpriteDriver where T : BasicObjLogic
	{
		private int m_intLogicIndex;
		private T m_logic = null;
		public SpriteSingleDriver(int intKey, int intLogicIndex) : base(intKey)
		{
			m_intLogicIndex = intLogicIndex;
		}
		
		public T logic
		{
			get {
				if ( m_logic == null ) {
					m_logic = objSprite.logic<T>( m_intLogicIndex );
				}
				return m_logic;
			}
		}
		
	}
}
