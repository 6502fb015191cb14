/*
 * Two effect tests. The first builds a skeleton with a physics-driven arm bone and adds
 * SkeletonUtilityKinematicShadow. After two frames, a shadow copy under the world object holds the
 * rigidbody and the joint, with the anchor scaled by the skeleton's scale of 2, while the real arm
 * loses them and follows the shadow's local position. The second checks that GreyScale
 * image-effect actives put a single NxImageEffect on the main camera between them, while an active
 * of another name adds none.
 */
using Game.Brivotra;
using Spine.Unity;
using Spine.Unity.Modules;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class EffectTests
    {
        [Fact]
        public void KinematicShadowTakesThePhysicsAndTheBonesFollowIt()
        {
            if (World.Isolated(GetType())) return;
            GameObject world = new GameObject("World");
            GameObject skeleton = new GameObject("Skeleton");
            skeleton.transform.parent = world.transform;
            skeleton.transform.localScale = new Vector3(2, 2, 2);
            skeleton.AddComponent<Rigidbody>();
            GameObject arm = new GameObject("arm");
            arm.transform.parent = skeleton.transform;
            arm.AddComponent<SkeletonUtilityBone>().boneName = "arm";
            arm.AddComponent<Rigidbody>();
            arm.AddComponent<Joint>().connectedAnchor = new Vector3(1, 0, 0);
            skeleton.AddComponent<SkeletonUtilityKinematicShadow>();

            // Two frames run before the shadow is inspected.
            Engine.RunFrame(0.02f);
            Engine.RunFrame(0.02f);
            // The shadow is the world object's second child; the skeleton is the first.
            Transform shadowArm = world.transform.GetChild(1).Find("arm");
            Assert.Null(arm.GetComponent<Rigidbody>());
            Assert.Null(arm.GetComponent<Joint>());
            Assert.Null(shadowArm.GetComponent<SkeletonUtilityBone>());
            // The joint's anchor (1, 0, 0) times the skeleton's scale of 2 gives (2, 0, 0) on the
            // shadow.
            Assert.Equal(new Vector3(2, 0, 0), shadowArm.GetComponent<Joint>().connectedAnchor);
            // Moving the shadow's arm and running one frame must copy that local position onto the
            // real arm.
            shadowArm.localPosition = new Vector3(0, 3, 0);
            Engine.RunFrame(0.1f);
            Assert.Equal(new Vector3(0, 3, 0), arm.transform.localPosition);
            Object.Destroy(world);
        }
    
        [Fact]
        public void GreyScaleActivesShareOneImageEffectOnTheMainCamera()
        {
            if (World.Isolated(GetType())) return;
            GameObject camera = World.MainCamera();
            GameObject main = Camera.main.gameObject;
            SpriteImageEffectActive other = new SpriteImageEffectActive(new ImageEffectItemConfigVo { name = "blur", param = "x" });
            other.OnStart(null);
            // Starting an active named "blur" adds no NxImageEffect to the camera.
            Assert.Null(main.GetComponent<NxImageEffect>());

            SpriteImageEffectActive first = new SpriteImageEffectActive(new ImageEffectItemConfigVo { name = ImageEffectType.GreyScale, param = "2" });
            SpriteImageEffectActive second = new SpriteImageEffectActive(new ImageEffectItemConfigVo { name = ImageEffectType.GreyScale, param = "1" });
            first.OnStart(null);
            second.OnStart(null);
            first.OnRender(0f, 0.5f);
            first.OnEnd();
            // Both GreyScale actives started, and one rendered and ended, yet the camera holds a
            // single NxImageEffect.
            Assert.Single(main.GetComponents<NxImageEffect>());
            // DestroyImmediate removes the component and the camera at once rather than at the end
            // of a frame.
            Object.DestroyImmediate(main.GetComponent<NxImageEffect>());
            Object.DestroyImmediate(camera);
        }
    }
}
