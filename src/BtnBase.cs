using UnityEngine;

/// <summary>
/// Base of the buttons that watch the pointer themselves. Subclasses call BaseStart and
/// BaseUpdate from their Start and Update, and override Push, MoveOut and Release.
/// </summary>
public class BtnBase : MonoBehaviour {

	private bool isHeld;

	protected void BaseStart () {
	}

	/// <summary>
	/// A press on the collider holds the button and runs Push; while held, leaving the collider runs
	/// MoveOut and the release over it runs Release, either one ending the hold.
	/// </summary>
	protected void BaseUpdate () {
		if (Input.GetMouseButtonDown (0)) {
			if (IsPointerOver ()) {
				isHeld = true;
				Push ();
			}
			return;
		}
		if (!isHeld) {
			return;
		}
		if (!IsPointerOver ()) {
			isHeld = false;
			MoveOut ();
		} else if (Input.GetMouseButtonUp (0)) {
			isHeld = false;
			Release ();
		}
	}

	/// <summary>
	/// True when this object's enabled collider is the nearest hit of the pointer's ray through any
	/// enabled camera, so a collider in front of it, such as a shown mask's, keeps the press off it.
	/// </summary>
	bool IsPointerOver () {
		if (collider == null || !collider.enabled) {
			return false;
		}
		Camera[] cameras = Camera.allCameras;
		for (int i = 0; i < cameras.Length; i++) {
			Ray ray = cameras[i].ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, Mathf.Infinity) && hit.collider == collider) {
				return true;
			}
		}
		return false;
	}

	public virtual void Push () {
	}

	public virtual void MoveOut () {
	}

	public virtual void Release () {
	}

	/// <summary>
	/// Drops the hold, so neither MoveOut nor Release follows the press.
	/// </summary>
	public virtual void ResetBtn () {
		isHeld = false;
	}
}
