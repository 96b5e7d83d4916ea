using UnityEngine;

public class SweepLightOrig : MonoBehaviour {
	public float sweepTime=0.6f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Single sweep running 0 to 1, the reverse of the looped sweeps.
	/// </summary>
	public void Sweep () {
		iTween.ValueTo(gameObject, iTween.Hash("easetype","linear","from",0, "to",1,"time",sweepTime, "onUpdate","SetProgress"));
	}
	
	void SetProgress (float progress) {
		renderer.material.SetFloat("_Progress", progress);
	}
}
