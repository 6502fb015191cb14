/*
 * Moves a rigidbody object on the X/Z plane from WASD keys and keeps a camera it sets up at a
 * fixed offset behind it. Start caches the rigidbody and camera and seeds pos and height from the
 * current position. Update then writes pos and height back to the transform every frame, so these
 * fields, not physics, decide horizontal placement. Space or the OnGUI button toggles whether
 * height follows physics, and E or a button adds one unit of height.
 */
using UnityEngine;

//让玩家移动脚本
[RequireComponent(typeof(Rigidbody))]
public class PlayerMove : MonoBehaviour {
	public float movespeed = 0.1f;
	public float rotatespeed = 10;
	private Vector3 MoveLeft = new Vector3(-1, 0, 0);
	private Vector3 MoveRight = new Vector3(1, 0, 0);
	private Vector3 MoveForward = new Vector3(0, 0, 1);
	private Vector3 MoveBack = new Vector3(0, 0, -1);
    public Vector3 pos;
    public float height;

    private Quaternion rot = Quaternion.AngleAxis(45, Vector3.up);

    private Rigidbody rg = null;
    private Camera playerCamera = null;
    /// <summary>
    /// The camera sits 8 units above and 12 behind the player each frame, looking straight at it.
    /// </summary>
    private Vector3 cameraOffset = new Vector3(0, 8, -12); 
    private bool freeY = false;
	// Use this for initialization
	void Start () 
	{
        rg = gameObject.GetComponent<Rigidbody>();
        rg.detectCollisions = true;
        rg.constraints = RigidbodyConstraints.FreezeRotation;

        // Reuses a scene object with this name if one exists, otherwise creates it, then adds a
        // Camera to it.
        GameObject go = GameObject.Find("PlayerMoveCamera");
        if (null == go)
        {
            go = new GameObject("PlayerMoveCamera");
        }
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        playerCamera = go.AddComponent<Camera>();
        playerCamera.fieldOfView = 30;
        pos = transform.position;
        height = pos.y;
	}
	
	void Update () 
	{
        Vector3 offset = Vector3.zero;
        // Only the first held key in A, D, W, S order counts, so there is no diagonal movement;
        // steps are per frame, not scaled by deltaTime, so at movespeed 0.1 ten frames move one
        // unit.
        if (Input.GetKey(KeyCode.A))
        {
            offset = MoveLeft;
            pos += offset * movespeed;
        }
        else if (Input.GetKey(KeyCode.D))
        {
            offset = MoveRight;
            pos += offset * movespeed;
        }
        else if (Input.GetKey(KeyCode.W))
        {
            offset = MoveForward;
            pos += offset * movespeed;
        }
        else if (Input.GetKey(KeyCode.S))
        {
            offset = MoveBack;
            pos += offset * movespeed;
        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            HandleFreeHeight();
        }

        if (Input.GetKeyDown(KeyCode.E))
        {
            height += 1;

        }
        // While freeY is set, height copies whatever Y physics produced, so gravity and collisions
        // can change it.
        if (freeY)
        {
            height = transform.position.y;
        }
        Vector3 newPos = new Vector3(pos.x , height, pos.z);
        Vector3 cameraPos = newPos + cameraOffset;
        transform.position = newPos;
        playerCamera.transform.position = cameraPos;
        playerCamera.transform.forward = newPos - cameraPos;

        Vector3 destV;
        destV = new Vector3(transform.forward.x, 0, transform.forward.z);
        // Turns the flattened facing toward the key direction by at most rotatespeed radians per
        // second.
        transform.forward = Vector3.RotateTowards(destV, offset, rotatespeed * Time.deltaTime, 0.0F);
	}

    private void HandleFreeHeight()
    {
        // Toggles freeY and the Y freeze together: leaving free mode freezes Y, entering it keeps
        // only the rotation freeze.
        if (freeY)
        {
            rg.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
        }
        else
        {
            rg.constraints = RigidbodyConstraints.FreezeRotation;
        }
        freeY = !freeY;

    }


    void OnGUI()
    {
        GUILayout.BeginVertical();
        GUILayout.BeginHorizontal();
        if (freeY)
        {
            GUILayout.Label("高度变化冻结状态：没有冻结");
        }
        else
        {
            GUILayout.Label("高度冻结状态：正在冻结");
        }
        if (freeY)
        {           
            if (GUILayout.Button("冻结高度 (快捷键为空格)"))
            {
                HandleFreeHeight();
            }
        }
        else
        {
            if (GUILayout.Button("解冻高度 (快捷键为空格)"))
            {
                HandleFreeHeight();
            }
        }
        GUILayout.EndHorizontal();

        if (GUILayout.Button("增加高度(快捷键为E)"))
        {
            height += 1;
        }
        GUILayout.EndVertical();
    }
}
