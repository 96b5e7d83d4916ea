/*
 * Swaps the button's texture between btn and pushBtn as BtnBase reports press, move-out and
 * release, and passes press and release on to the PushFunction and ReleaseFunction hooks.
 */
using UnityEngine;

/// <summary>
/// A button with one texture pair: btn when up, pushBtn while pressed.
/// </summary>
public class BtnNormalBase : BtnBase
{
		public Texture btn;
		public Texture pushBtn;

		protected void BaseStart ()
		{
				SetBtnUp ();
				base.BaseStart ();
		}

		protected void BaseUpdate ()
		{
				base.BaseUpdate ();
		}

		protected void SetBtnUp ()
		{
				if (renderer) {
						renderer.material.mainTexture = btn;
				}
		}

		protected void SetBtnDown ()
		{
				if (renderer) {
						renderer.material.mainTexture = pushBtn;
				}
		}

		public override void Push ()
		{
				// While paused, the hold that BaseUpdate just took is dropped, so the texture
				// stays up and no hook runs.
				if (TempValue.isPausing == true) {
						ResetBtn ();
						return;
				}
				SetBtnDown ();
				PushFunction ();
		}

		public override void MoveOut ()
		{
				SetBtnUp ();
		}

		public override void Release ()
		{
				SetBtnUp ();
				ReleaseFunction ();
		}

		public virtual void PushFunction ()
		{
		}

		public virtual void ReleaseFunction ()
		{
		}
}
