/*
 * Holds position and rotation for a plain scene GameObject and pushes each write onto its
 * transform when an object is set.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 游戏对象数据
    /// </summary>
    public class GameObjModel : NxObjModel
    {
        /// <summary>
        /// These shadow the base pose fields; the getters here return these, not m_objPosition or
        /// m_objRotation.
        /// </summary>
        protected Vector3 m_position;
        protected Quaternion m_rotation;
		// 游戏对象
		GameObject m_gameObject;

        /// <summary>
        /// 构造游戏对象模型
        /// </summary>
        /// <param name="gameObject"></param>
		public GameObjModel(GameObject gameObject)
		{
			m_gameObject = gameObject;
		}

        public override Vector3 position
        {
            get { return m_position; }
            set 
            { 
                m_position = value;
                if(gameObject != null)
                {
                    gameObject.transform.position = m_position;
                }
            }
        }

        public override Quaternion rotation
        {
            get { return m_rotation; }
            set 
            { 
                m_rotation = value;
                // An identity rotation is stored but not written to the transform, so the object
                // keeps whatever rotation it already has.
                if (gameObject != null && m_rotation != Quaternion.identity)
                {
                    gameObject.transform.rotation = m_rotation;
                }
            }
        }

		public GameObject gameObject
		{
			get { return m_gameObject; }
			set { m_gameObject = value; }
		}
    }
}
