/*
 * Unity component whose Start and Update methods are empty, so it does nothing at run time.
 */
using UnityEngine;

public class LoopRangePerfrom : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
