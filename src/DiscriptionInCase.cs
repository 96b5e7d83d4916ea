using UnityEngine;

public class DiscriptionInCase : MonoBehaviour 
{
	void Start () 
	{
		
	}

	void Update () 
	{
		
	}
	
	public void TextSet(string discription)
	{
		tk2dTextMesh text = GetComponent<tk2dTextMesh>();
		if(text)
		{
			text.text = discription;
			text.Commit();
		}
	}
}
