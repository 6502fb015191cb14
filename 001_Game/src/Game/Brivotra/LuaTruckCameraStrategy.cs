/*
 * Truck counterpart of the delegate-driven strategy: each stage calls its delegate if one is set,
 * and Start and Render replace the caller's camera with the delegate's result.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class LuaTruckCameraStrategy : ICameraTruckStrategy
    {
        public delegate FakeTruckCamera StartCallBack(FakeTruckCamera fakeCamera, float curTimer);
        public delegate FakeTruckCamera RenderCallBack(FakeTruckCamera fakeCamera, float curTimer, float tick);
        public delegate void ProcessCallBack(FakeTruckCamera fakeCamera, float curTimer, float tick);
        public delegate void EndCallBack();

        public StartCallBack StartCall;
        public RenderCallBack RenderCall;
        public ProcessCallBack ProcessCall;
        public EndCallBack EndCall;

        public void Start(ref FakeTruckCamera fakeCamera, float curTimer)
        {
            if (StartCall != null)
            {
                fakeCamera = StartCall.Invoke(fakeCamera, curTimer);
            }
        }

        /// <summary>
        /// Truck Render returns nothing, so a RenderCall cannot signal completion; with no
        /// RenderCall the camera is left untouched.
        /// </summary>
        public void Render(ref FakeTruckCamera fakeCamera, float curTimer, float tick)
        {
            if (RenderCall != null)
            {
                fakeCamera = RenderCall.Invoke(fakeCamera, curTimer, tick);
            }
        }

        /// <summary>
        /// The delegate's camera is not written back; only Start and Render can replace it.
        /// </summary>
        public void OnProcess(FakeTruckCamera fakeCamera, float curTimer, float tick)
        {
            if (ProcessCall != null)
            {
                ProcessCall.Invoke(fakeCamera, curTimer, tick);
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
