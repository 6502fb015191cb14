/*
 * Plays a named appear action on the sprite's view for the whole phase. On start it stops any
 * current action and starts this one at speed 1.0 with the current image quality, and on end it
 * stops the action.
 */
namespace Game.Brivotra
{
    public class PerformAnimDuring : BasicDuringPerfrom
    {
        string m_strAppearAction = string.Empty;

        public PerformAnimDuring(string strAppearAction)
        {
            m_strAppearAction = strAppearAction;
        }

        public override void OnStart(NxSpriteObj objSpirit)
        {
            objSpirit.logic<SpriteViewLogic>(LogicGroup.View).StopActive();
            objSpirit.logic<SpriteViewLogic>(LogicGroup.View).StartActive(m_strAppearAction, 1.0f, QualitySetting.Instance.imageQuality);
        }

        public override void OnProcess(NxSpriteObj objSpirit, float curTime, float deltaTime, float tick)
        {
        }

        public override void OnEnd(NxSpriteObj objSpirit)
        {
            objSpirit.logic<SpriteViewLogic>(LogicGroup.View).StopActive();
        }
    }
}
