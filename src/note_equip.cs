using UnityEngine;

/// <summary>
/// The goods dialogue's "equipped" note.
/// </summary>
public class note_equip : MonoBehaviour {

	public void SetHide () {
		renderer.enabled = false;
	}

	public void SetShow () {
		renderer.enabled = true;
	}
}
