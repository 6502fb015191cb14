/*
 * Turns Unity's polled Input state into static mouse and touch events. Subscribers use the static
 * events, and adding any handler makes sure a single hidden Gesture object exists to run Update.
 * Each frame either every active touch is reported or, when there are none, the left mouse button.
 * The delegate fields are static and shared by all subscribers, so they outlive the host object.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Global mouse and touch events, read from Input once a frame by a hidden object that the
    /// first subscription creates. The Down events fire on the press frame, the others every frame
    /// the button or finger is down.
    /// </summary>
    public class Gesture : MonoBehaviour
    {
        public delegate void MouseHandler(Vector2 pos);
        public delegate void TouchHandler(int id, Vector2 pos);

        /// <summary>
        /// Set once by Create. Removing a handler never destroys this object.
        /// </summary>
        private static Gesture m_instance;
        private static MouseHandler m_onMouse1DownE;
        private static MouseHandler m_onMouse1E;
        private static TouchHandler m_onTouchDownE;
        private static TouchHandler m_onTouchE;

        public static event MouseHandler onMouse1DownE { add { Create(); m_onMouse1DownE += value; } remove { m_onMouse1DownE -= value; } }
        public static event MouseHandler onMouse1E { add { Create(); m_onMouse1E += value; } remove { m_onMouse1E -= value; } }
        public static event TouchHandler onTouchDownE { add { Create(); m_onTouchDownE += value; } remove { m_onTouchDownE -= value; } }
        public static event TouchHandler onTouchE { add { Create(); m_onTouchE += value; } remove { m_onTouchE -= value; } }

        private static void Create()
        {
            if (m_instance == null)
            {
                GameObject obj = new GameObject("Gesture");
                // The host survives level loads, so handlers keep firing after a scene change.
                DontDestroyOnLoad(obj);
                m_instance = obj.AddComponent<Gesture>();
            }
        }

        void Update()
        {
            // While any finger is down, that frame's mouse events are skipped entirely.
            if (Input.touchCount > 0)
            {
                Touch[] touches = Input.touches;
                for (int i = 0; i < touches.Length; i++)
                {
                    Touch touch = touches[i];
                    if (touch.phase == TouchPhase.Began && m_onTouchDownE != null)
                    {
                        m_onTouchDownE(touch.fingerId, touch.position);
                    }
                    // A touch in its Began phase also passes this test, so onTouchE fires on the
                    // same frame as onTouchDownE. Moved and Stationary touches fire it too.
                    if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && m_onTouchE != null)
                    {
                        m_onTouchE(touch.fingerId, touch.position);
                    }
                }
                return;
            }
            // On the press frame both mouse events fire: the Down event first, then the held
            // event.
            if (Input.GetMouseButtonDown(0) && m_onMouse1DownE != null)
            {
                // mousePosition is a Vector3 in screen pixels; converting it to Vector2 drops z.
                m_onMouse1DownE(Input.mousePosition);
            }
            if (Input.GetMouseButton(0) && m_onMouse1E != null)
            {
                m_onMouse1E(Input.mousePosition);
            }
        }
    }
}
