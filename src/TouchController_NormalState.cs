using UnityEngine;

/// <summary>
/// The TouchController's state: a press on a collider tagged with one of MyValues.btnTags holds
/// that Btn and tells it it was pushed; a release over it tells it to fire; leaving it cancels.
/// The held Btn is kept here, in the singleton, so one TouchController runs at a time.
/// </summary>
public class TouchController_NormalState : State<TouchController> {
	private Btn pushedBtn;
	private static TouchController_NormalState instance;

	public static TouchController_NormalState Instance () {
		if (instance == null) {
			instance = new TouchController_NormalState ();
		}
		return instance;
	}
	/// <summary>
	/// Entering, also from TouchController.ResetBtn, drops any hold.
	/// </summary>
	public override void Enter (TouchController Entity) {
		pushedBtn = null;
		Entity.pushedBtnTag = string.Empty;
	}
	public override void Execute (TouchController Entity) {
		if (Input.GetMouseButtonDown (0)) {
			Btn btn = BtnUnderPointer ();
			if (btn != null) {
				pushedBtn = btn;
				Entity.pushedBtnTag = btn.tag;
				Send (Entity, MessageType.MSG_Btn_Push);
			}
			return;
		}
		if (pushedBtn == null) {
			return;
		}
		if (BtnUnderPointer () != pushedBtn) {
			Send (Entity, MessageType.MSG_Btn_Cancel);
			Enter (Entity);
		} else if (Input.GetMouseButtonUp (0)) {
			Send (Entity, MessageType.MSG_Btn_Fire);
			Enter (Entity);
		}
	}
	public override void Exit (TouchController Entity) {
	}

	void Send (TouchController Entity, MessageType msg) {
		MessageDispatcher.Instance ().DispatchMessage (0f, Entity.GetID (), pushedBtn.GetID (), (int)msg, null);
	}

	/// <summary>
	/// The Btn whose collider, tagged with a button tag, is the nearest hit of the pointer's ray
	/// through an enabled camera; null if none.
	/// </summary>
	Btn BtnUnderPointer () {
		Camera[] cameras = Camera.allCameras;
		for (int i = 0; i < cameras.Length; i++) {
			Ray ray = cameras[i].ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
				string hitTag = hit.collider.tag;
				for (int j = 0; j < MyValues.btnTags.Length; j++) {
					if (hitTag == MyValues.btnTags[j]) {
						Btn btn = hit.collider.GetComponent<Btn> ();
						if (btn != null) {
							return btn;
						}
					}
				}
			}
		}
		return null;
	}
}
