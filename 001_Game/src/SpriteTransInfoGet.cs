/*
 * Component holding a model reference, a position and four rotation floats.
 */
using UnityEngine;

/**
 * 获取编辑器中，精灵信息
 * 
 * */ 

public class SpriteTransInfoGet : MonoBehaviour {
	
	public GameObject model;
	
	public Vector3 position=new Vector3();
	public float[] rotation = new float[4];
}
