using UnityEngine;

/// <summary>
/// Same as ObstacleL, but sends the small-obstacle message.
/// </summary>
public class ObstacleS : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (Time.frameCount < 5)
        {
            return;
        } 
        MessageDispatcher.Instance().DispatchMessage(0f, 0, (int)EntityType.Subject_AddLN, (int)MessageType.MSG_Subject_AddSObs, this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
