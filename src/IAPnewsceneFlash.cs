/*
 * Spins the object a fixed step around its local left axis every frame.
 */
using UnityEngine;

public class IAPnewsceneFlash : MonoBehaviour {
	

	void Start () 
	{

	}

	void Update () 
	{
		transform.RotateAroundLocal(Vector3.left,0.02f);
	}
}
