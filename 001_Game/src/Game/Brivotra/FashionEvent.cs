/*
 * Declares FashionEvent as a class with no members.
 */
using Resource;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace Game.Brivotra
{
    public class FashionEvent
    {
    }
}
