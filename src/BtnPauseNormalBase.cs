using UnityEngine;

/// <summary>
/// A BtnNormalBase that takes presses while the game is paused too.
/// </summary>
public class BtnPauseNormalBase : BtnNormalBase
{
		public override void Push ()
		{
				SetBtnDown ();
				PushFunction ();
		}
}
