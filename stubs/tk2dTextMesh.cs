// Stand-in for the tk2dTextMesh component (a sprite-font text mesh): it keeps `text`, and
// Commit() makes it the text shown, which the host reads in shownText.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";

	/// <summary>
	/// The text last committed, as the screen would show it.
	/// </summary>
	public string shownText { get; private set; }

	public void Commit () {
		shownText = text;
	}
}
