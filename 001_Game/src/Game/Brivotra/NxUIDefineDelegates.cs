/*
 * Declares widget activation and progress callbacks; progress arrives as a float rate.
 */
using UnityEngine;

namespace Game.Brivotra
{
    public delegate void CbWidgetActive();
    public delegate void CbWidgetStep(float fltRate);
}
