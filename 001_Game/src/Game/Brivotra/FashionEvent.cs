using Resource;
using UnityEngine;
using PureMVC.Interfaces;
using Debugger = Resource.Debugger;
using PureMVC.Patterns;
using Game.UI;

namespace Game.Brivotra
{
    /// <summary>
    /// No members.
    /// </summary>
    public class FashionEvent
    {
    }
}
