/*
 * Declares callbacks for object timers, sprite phases, range hits, state changes, download list
 * filtering, anchor detachment and string HTTP replies.
 */
namespace Game.Brivotra
{
    using System.Collections.Generic;
    using UnityEngine;

    public delegate void cbOnObjTimer(NxObj obj, string strTimeTag, int intCount);

    public delegate void cbOnPhase(NxSpriteObj objSpirit);
    public delegate void cbOnRange(List<NxSpriteObj> listSpirit, RangInfo info);
    /// <summary>
    /// Matches INxObjStateEvent.OnObjStateChange parameter for parameter, so such a method can be
    /// assigned to it directly.
    /// </summary>
    public delegate void cbOnState(SpriteStateLogic logic, float curTime, int fromState, int toState);

    public delegate void DownlistFilterFunc(List<WebReqData> downloadList);

    public delegate void OnAnchorDetach(NxObjModel model);

    /// <summary>
    /// the request call http
    /// </summary>
    public delegate void HttpCallback(string str);
}
