/*
 * Sets the text of a tk2dTextMesh on the same object.
 */
using UnityEngine;

public class DiscriptionInCase : MonoBehaviour 
{
	void Start () 
	{
		
	}

	void Update () 
	{
		
	}
	
	public void TextSet(string description)
	{
		tk2dTextMesh text = GetComponent<tk2dTextMesh>();
		if(text)
		{
			text.text = description;
			// Commit applies the new text to the tk2d mesh. The call is skipped when no
			// tk2dTextMesh is present.
			text.Commit();
		}
	}
}
