/*
 * Holds a two-dimensional game position on a Unity component.
 */
using UnityEngine;
using Game.Brivotra;
using SceneEditor;

public class GamePosition : MonoBehaviour
{
    public Vector2 gamePos;

    public GamePosition()
    {

    }

}
