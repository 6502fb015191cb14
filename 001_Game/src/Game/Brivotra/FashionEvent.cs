using Resource;
using UnityEngine;
using PureMVC.Interfaces;
using Debugger = Resource.Debugger;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    /// <summary>
    /// No members.
    /// </summary>
    public class FashionEvent
    {
    }
}
