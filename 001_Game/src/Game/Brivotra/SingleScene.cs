/*
 * A scene type that adds nothing to HallScene; its constructor only calls the base.
 */
using PureMVC.Patterns;
using UnityEngine;

namespace Game.Brivotra
{
    public class SingleScene : HallScene
    {
        public SingleScene()
            : base()
        {}
    }
}
