/*
 * Drives animations for a decoration sprite by passing action requests to its body model and, when
 * one exists, its wing model. Stop requests and status queries look only at the body.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public class DecoViewBasicLogic : SpriteViewLogic
    {
        public DecoViewBasicLogic() : base()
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
        }

        #endregion

        public override void StartActive(string active, float fltSpeed = 1, int quality = -1)
        {
            NxSpriteModel spriteView = GetView<NxSpriteModel>(SpriteModel.SpriteBody);
            NxSpriteModel wingView = GetView<NxSpriteModel>(SpriteModel.SpriteWing);

            // Without a body model nothing plays, not even on an existing wing model.
            if (spriteView == null)
            {
                return;
            }

            if (wingView != null)
            {
                // The wing starts before the body, with the same action, speed and quality.
                wingView.StartActive(active, fltSpeed, quality);
            }

            spriteView.StartActive(active, fltSpeed, quality);
        }

        public override void StopActive()
        {
            // Only the body is stopped; a wing started by StartActive is not stopped here.
            if (GetView<NxSpriteModel>(SpriteModel.SpriteBody) != null)
            {
                GetView<NxSpriteModel>(SpriteModel.SpriteBody).StopActive();
            }
        }

        public override bool IsActiving(string active)
        {
            NxSpriteModel spriteView = GetView<NxSpriteModel>(SpriteModel.SpriteBody);

            if (spriteView == null)
            {
                return false;
            }

            return spriteView.IsActiving(active);
        }
    }
}
