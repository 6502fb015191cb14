using Resource;
using UnityEngine;
using PureMVC.Interfaces;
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
