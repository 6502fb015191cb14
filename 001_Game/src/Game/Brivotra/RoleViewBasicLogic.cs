/*
 * Plays role animations on the body, mount and flying-item models. It picks action names from
 * which accessory is shown, the role's sex and career, and whether the involve logic is in the
 * Fight state. IsActiving follows most of the same naming choices as StartActive, so changing how
 * actions are named in one usually means changing the other. The event and UI-model methods are
 * empty hooks for subclasses.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class RoleViewBasicLogic : SpriteViewLogic
    {
        public RoleViewBasicLogic() : base()
        {

        }

        #region 父类方法

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnEnd()
        {
            base.OnEnd();
            // RemoveEvents runs after base.OnEnd, so every view is already destroyed when a
            // subclass unhooks its events.
            RemoveEvents();
        }
        #endregion

        protected virtual void AddEvents()
        {

        }

        protected virtual void RemoveEvents()
        {

        }

        protected virtual void AddUIModel()
        {

        }

        protected virtual void AddSimpleUIModel()
        {

        }

        public override void StartActive(string active, float fltSpeed = 1, int quality = -1)
        {
            NxSpriteModel spriteView = GetView<NxSpriteModel>(SpriteModel.SpriteBody);
            NxSpriteModel mountView = GetView<NxSpriteModel>(SpriteModel.SpriteMount);
            NxSpriteModel faqiView = GetView<NxSpriteModel>(SpriteModel.SpriteFaqi);
            NxSpriteModel wingView = GetView<NxSpriteModel>(SpriteModel.SpriteWing);
            // A missing body model aborts the call, even when mount or flying-item models exist.
            if (spriteView == null)
            {
                return;
            }

            int intCareer = property.intCareer;
            int intSex = property.intSex;
            // The flying item wins: while it is shown the mount is not consulted, even if the
            // mount is shown too.
            if (faqiView != null && faqiView.IsShow())
            {
                // Only sword up and sword down use a sex-specific flying-item variant: intSex 1
                // passes "_man", and any other value passes "_woman".
                if ("upsword" == active || "downsword" == active)
                {
                    spriteView.StartActiveList(fltSpeed, quality, active, string.Empty, string.Empty, -1);
                    if (intSex == 1)
                    {
                        faqiView.StartActiveList(fltSpeed, quality, active, "_man", string.Empty, -1);
                    }
                    else
                    {
                        faqiView.StartActiveList(fltSpeed, quality, active, "_woman", string.Empty, -1);
                    }
                }
                else
                {
                    spriteView.StartActiveList(fltSpeed, quality, active, string.Empty, string.Empty, -1);
                    // For other actions the flying item is told to play only on "idle".
                    if ("idle" == active)
                    {
                        faqiView.StartActiveList(fltSpeed, quality, active, string.Empty, string.Empty, -1);
                    }
                }
            }
            else if (mountView != null && mountView.IsShow())
            {
                // Mounting and dismounting become the body actions "ride_up" and "ride_down". Each
                // is skipped while that action already plays, so a repeated request does not start
                // it again.
                if (active == "rideup" && !spriteView.IsActiving("ride_up"))
                {
                    spriteView.StartActiveList(fltSpeed, quality, "ride_up", string.Empty, string.Empty, -1);
                }
                else if (active == "ridedown" && !spriteView.IsActiving("ride_down"))
                {
                    spriteView.StartActiveList(fltSpeed, quality, "ride_down", string.Empty, string.Empty, -1);
                }
                else if (!spriteView.IsActiving("ride_up") && !spriteView.IsActiving("ride_down") && !spriteView.IsActList("ride_", active, "_", intCareer))
                {
                    // Read from the RoleInfoModel singleton, with 0 as the default.
                    int mountfigure = RoleInfoModel.Instance.roleBasicInfo.Get<int>("intMountFigure",0);
                    // For these two figures only, "run" plays the ride idle list instead of the
                    // ride run list.
                    if ((mountfigure == 640696 || mountfigure == 640698))
                    {
                        if (active == "run")
                        {
                            spriteView.StartActiveList(fltSpeed, quality, "ride_idle_", "idle", "_", intCareer);
                        }
                        else
                        {
                            spriteView.StartActiveList(fltSpeed, quality, "ride_", active, "_", intCareer);
                        }
                    }
                    else
                        spriteView.StartActiveList(fltSpeed, quality, "ride_", active, "_", intCareer);
                }
                // The mount model gets the raw action name, including "rideup" and "ridedown",
                // unless it is already playing it.
                if (!mountView.IsActiving(active))
                {
                    mountView.StartActiveList(fltSpeed, quality, active, string.Empty, string.Empty, -1);
                }
            }
            else
            {
                if (active == "idle" || active == "run")
                {
                    // The battle list is used only when the involve logic exists and is in Fight.
                    // Otherwise, including when that logic is missing, the city list plays.
                    if (objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve) != null &&
                        SpiritInvolveId.Fight == objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve).curStateId)
                    {
                        spriteView.StartActiveList(fltSpeed, quality, "bat_", active, "_", intCareer);
                    }
                    else
                    {
                        spriteView.StartActiveList(fltSpeed, quality, "city_", active, "_", intCareer);
                    }
                }
                else if (active == "death" || active == "beattack" || "relax" == active)
                {
                    spriteView.StartActiveList(fltSpeed, quality, active, "_", string.Empty, intCareer);
                }
                else if (active == "rideup" && !spriteView.IsActiving("ride_up"))
                {
                    spriteView.StartActiveList(fltSpeed, quality, "ride_up", string.Empty, string.Empty, -1);
                }
                else if (active == "ridedown" && !spriteView.IsActiving("ride_down"))
                {
                    spriteView.StartActiveList(fltSpeed, quality, "ride_down", string.Empty, string.Empty, -1);
                }
                else
                {
                    spriteView.StartActiveList(fltSpeed, quality, active, string.Empty, string.Empty, -1);
                }
            }
        }

        /// <summary>
        /// Only the body is stopped; mount and flying-item animations are not stopped here.
        /// </summary>
        public override void StopActive()
        {
            if (GetView<NxSpriteModel>(SpriteModel.SpriteBody) != null)
            {
                GetView<NxSpriteModel>(SpriteModel.SpriteBody).StopActive();
            }
        }

        public override bool IsActiving(string active)
        {
            NxSpriteModel spriteView = GetView<NxSpriteModel>(SpriteModel.SpriteBody);
            NxSpriteModel mountView = GetView<NxSpriteModel>(SpriteModel.SpriteMount);
            NxSpriteModel faqiView = GetView<NxSpriteModel>(SpriteModel.SpriteFaqi);
            int intCareer = property.intCareer;
            if (spriteView == null)
            {
                return false;
            }

            // Checks come in the order mount, then flying item, the reverse of StartActive; a
            // mount or flying item is checked only when it is shown.
            if (mountView != null && mountView.IsShow())
            {
                // With a mount shown, even "rideup" and "ridedown" are checked as ride lists, not
                // as "ride_up" or "ride_down".
                bool bActList = spriteView.IsActList("ride_", active, "_", intCareer);
                return bActList;
            }
            else if (faqiView != null && faqiView.IsShow())
            {
                // With the flying item shown, the answer comes from that model, not from the body.
                return faqiView.IsActiving(active);
            }
            else
            {
                if (active == "idle" || active == "run")
                {
                    if (objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve) != null &&
                        SpiritInvolveId.Fight == objSprite.logic<SpriteInvolveLogic>(LogicGroup.Involve).curStateId)
                    {
                        return spriteView.IsActList("bat_", active, "_", intCareer);
                    }
                    else
                    {
                        return spriteView.IsActList("city_", active, "_", intCareer);
                    }
                }
                else if (active == "death" || active == "beattack" || "relax" == active)
                {
                    return spriteView.IsActList(active, "_", string.Empty, intCareer);
                }
                return spriteView.IsActiving(active);
            }
        }
    }
}
