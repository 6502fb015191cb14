using UnityEngine;
using Game.Brivotra;

/// <summary>
/// Class for controlling Sprites to look towards a location
/// </summary>

public class SpriteRotationLook : MonoBehaviour
{
    public Vector2 header = Vector2.zero;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Maps the 2D header onto the XZ plane; a zero header gives a zero look direction.
        this.transform.rotation = Quaternion.LookRotation(new Vector3(header.x, 0, header.y));
    }
}
