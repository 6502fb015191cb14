/*
 * Declares widget callbacks for activation and for step progress, which reports the total and
 * current step.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public delegate void CbOnStep(NxWidget obj, int intTotalStep, int intStep);
    public delegate void CbOnActive(NxWidget obj);
}
