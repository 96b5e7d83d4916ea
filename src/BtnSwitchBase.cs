/*
 * Two-state switch over BtnBase, where curSelect 0 shows btn and pushBtn and curSelect 1 shows
 * btn1 and pushBtn1. Push shows the pressed texture and calls PushFunction unless the game is
 * pausing. Release flips curSelect, redraws, then calls ReleaseFunction, so subclasses see the new
 * state.
 */
using UnityEngine;

public class BtnSwitchBase : BtnBase
{
		public Texture btn;
		public Texture pushBtn;

		public Texture btn1;
		public Texture pushBtn1;
		
		public int curSelect;
		
		protected void BaseStart ()
		{
				// The texture for the current state is drawn before base start, so subclasses must
				// set curSelect before calling this.
				SetBtnUp();
				base.BaseStart ();
		}
		
		protected void BaseUpdate ()
		{
				base.BaseUpdate ();
				
		}
	
		protected void SetBtnUp ()
		{
			// Without a renderer, nothing is drawn, but Release still flips the state.
			if (renderer){
				if(curSelect == 0){
					renderer.material.mainTexture = btn;
					
				}else{
					renderer.material.mainTexture = btn1;
				}
			}
		}
	
		protected void SetBtnDown ()
		{
			if (renderer){
				if(curSelect == 0){
					renderer.material.mainTexture = pushBtn;
					
				}else{
					renderer.material.mainTexture = pushBtn1;
				}
			}
		}
		
		public override void Push ()
		{
				// While pausing, the press is discarded through ResetBtn and no texture or
				// PushFunction runs.
				if (TempValue.isPausing == true) {
				
						ResetBtn ();
						return;
				}
				
				SetBtnDown();
				PushFunction();
		}
	
		public override void MoveOut ()
		{
			SetBtnUp();
		}
	
		public override void Release ()
		{
			if(curSelect == 0){
				curSelect = 1;
				
			}else{
				curSelect = 0;
			}
			
			SetBtnUp();
			
			ReleaseFunction();
		}
		
		public virtual void PushFunction(){
		}
		
		
		public virtual void ReleaseFunction(){
		}

}
