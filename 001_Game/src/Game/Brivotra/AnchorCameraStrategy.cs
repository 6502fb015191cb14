/*
 * Camera strategy that follows a model attached to an anchor. Start creates an NxObjModel,
 * attaches it to the anchor and puts the camera at the model's pose. Render advances the model and
 * copies its position and facing into the camera on each call. End destroys the model. OnProcess
 * does nothing.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class AnchorCameraStrategy : ICameraTruckStrategy
    {
        NxObjModel m_followModel = null;
        IModelAnchor m_anchor;
        bool isEnd = false;

        public AnchorCameraStrategy(IModelAnchor anchor)
        {
            m_anchor = anchor;
        }

        public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
        {
            isEnd = false;
            m_followModel = new NxObjModel();
            m_followModel.AttachAnchor(m_anchor, delegate(NxObjModel model)
            {
                isEnd = true;
            });
            if (m_followModel != null)
            {
                fakeCamera.position = this.m_followModel.position;
                // Rotating Vector3.forward by the model's rotation gives the direction the model
                // faces, which becomes the camera's forward.
                fakeCamera.forward = this.m_followModel.rotation * Vector3.forward;
            }
        }

        public void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
        {

        }

        public void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
        {
            if (m_followModel != null)
            {
                // The model is rendered before its pose is read, so the camera uses this frame's
                // position.
                m_followModel.Render(curTimer, tick);
                fakeCamera.position = this.m_followModel.position;
                fakeCamera.forward = this.m_followModel.rotation * Vector3.forward;
            }
        }

        public void End()
        {
            if (m_followModel != null)
            {
                // Clearing the field after destroying the model makes a second End, or a Render
                // after End, leave the model alone.
                m_followModel.Destory();
                m_followModel = null;
            }
            isEnd = true;
        }
    }
}
