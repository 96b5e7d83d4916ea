using UnityEngine;

/// <summary>
/// Registers a large obstacle with the subject when it starts. Obstacles created in the first five
/// frames are not registered.
/// </summary>
public class ObstacleL : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if(Time.frameCount < 5)
        {
            return;
        } 
        MessageDispatcher.Instance().DispatchMessage(0f, 0, (int)EntityType.Subject_AddLN, (int)MessageType.MSG_Subject_AddLObs, this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
