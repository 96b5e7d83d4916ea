/*
 * Shows the saved corn score on the first two CornScoreTag objects. Start also clears
 * TempValue.isPausing.
 */
using UnityEngine;

public class CornScore : MonoBehaviour 
{
	public GameObject[] CornScoreTag;
	
	int cornsNum;
	
	// Use this for initialization
	void Start () 
	{
		TempValue.isPausing = false;
		SetCornScoreTag();
		cornsNum = PlayerPrefs.GetInt("CornScore",0);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// cornsNum is only set in Start. Once the stored score differs from that starting value,
		// the tags are refreshed on every frame.
		if(cornsNum == PlayerPrefs.GetInt("CornScore",0))
			return;
		else
			SetCornScoreTag();
	}
	
	public void SetCornScoreTag()
	{
		// Only indices 0 and 1 are updated, so the array needs at least two entries, each with a
		// PriceNum child.
		for(int i=0; i<2; i++)
		{
			PriceNum price = CornScoreTag[i].GetComponentInChildren<PriceNum>();
			price.number = PlayerPrefs.GetInt("CornScore",0);
			price.setNumber();
		}
	}
	
}
