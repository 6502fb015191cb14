/*
 * Branch camera strategy whose stages are delegates assigned by its owner; any stage left null is
 * skipped.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class LuaBranchCameraStrategy : ICameraBranchStrategy
    {
        public delegate FakeBranchCamera StartCallBack(FakeBranchCamera fakeCamera, float curTimer);
        public delegate FakeBranchCamera RenderCallBack(FakeBranchCamera fakeCamera, float curTimer, float tick);
        public delegate void ProcessCallBack(FakeBranchCamera fakeCamera,float curTimer,float tick);
        public delegate void EndCallBack(); 

        public StartCallBack StartCall;
        public RenderCallBack RenderCall;
        public ProcessCallBack ProcessCall;
        public EndCallBack EndCall;

        public void Start(ref FakeBranchCamera fakeCamera, float curTimer)
        {
            if (StartCall != null)
            {
                // The callback returns the camera to keep, and that result replaces the caller's
                // camera through the ref.
                fakeCamera = StartCall.Invoke(fakeCamera,curTimer);
            }
        }


        public bool Render(ref FakeBranchCamera fakeCamera, float curTimer, float tick)
        {
            if (RenderCall != null)
            {
                fakeCamera = RenderCall.Invoke(fakeCamera, curTimer, tick);
                // The returned camera's result field decides completion; with no RenderCall, the
                // strategy reports done on its first Render.
                return fakeCamera.result;
            }
            return true;
        }

        public void OnProcess(FakeBranchCamera fakeCamera, float curTimer, float tick)
        {
            if (ProcessCall != null)
            {
                // The callback returns nothing, so it cannot hand back a replacement camera.
                ProcessCall.Invoke(fakeCamera, curTimer,tick);
            }
        }

        public void End()
        {
            if (EndCall != null)
            {
                EndCall.Invoke();
            }
        }
    }
}
