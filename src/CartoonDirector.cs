/*
 * Plays an eight-page cartoon, one page per DirectorController call, with pageIndex as the shared
 * cursor. Start shows page 1. Each later call hides the page on screen, loads the next page's
 * SpriteAnima components into SpriteInstance and schedules that page's iTween animations. Each
 * sprite's delay, duration and target come from its SpriteAnima, and the onstart message
 * SpriteShow reveals a sprite as its tween begins.
 */
using UnityEngine;


public class CartoonDirector : MonoBehaviour
{

	/// <summary>
	/// The sprites of each page, in the order the Show and Hide methods index into. Every element
	/// needs a SpriteAnima, and no array may exceed six elements, because GetSpriteInstance copies
	/// them into six slots.
	/// </summary>
	public GameObject[] CartoonSprites01;
	public GameObject[] CartoonSprites02;
	public GameObject[] CartoonSprites03;
	public GameObject[] CartoonSprites04;
	public GameObject[] CartoonSprites05;
	public GameObject[] CartoonSprites06;
	public GameObject[] CartoonSprites07;
	public GameObject[] CartoonSprites08;
	public GameObject Cartoon_Btn;
	public GameObject Cartoon_Text;

	/// <summary>
	/// Slots for the page being built; slots past the current array's length still hold the
	/// previous page's components.
	/// </summary>
	private SpriteAnima[] SpriteInstance ;
	/// <summary>
	/// Cartoon_Btn's SpriteAnima. Its delayTime is rewritten for each page before that page's show
	/// method fades the button in.
	/// </summary>
	private SpriteAnima continueBtn;

	/// <summary>
	/// Holds the page to show next, not the one on screen: after page N is shown it is N+1, and 9
	/// marks the end.
	/// </summary>
	public int 		pageIndex; 


	/// <summary>
	/// Faded in on the last page in place of the continue button.
	/// </summary>
	public GameObject BtnBack;
	public GameObject BtnMain;

	

	
	void Start ()
	{
		pageIndex = 1;
		// Must be set before DirectorController runs, because the first call writes its delayTime.
		continueBtn = Cartoon_Btn.gameObject.GetComponent<SpriteAnima>();

		SpriteInstance = new SpriteAnima[6];
		
		DirectorController();

	}

	void Update ()
	{
	
	}

	/// <summary>
	/// Advances one page, always in the same order: set the continue delay, hide the previous page
	/// before GetSpriteInstance overwrites the slots Hide_page03 and Hide_page06 read, load the new
	/// page, show it, then bump pageIndex. With pageIndex 3 it hides page 2, loads
	/// CartoonSprites03, starts the continue fade 3.0 s in and leaves pageIndex at 4.
	/// </summary>
	public void DirectorController(){
		switch (pageIndex)
		{
		case 1:
			continueBtn.delayTime = 6.0f;
			GetSpriteInstance(CartoonSprites01);
			Show_page01();
			pageIndex = 2;
			break;
		case 2:
			continueBtn.delayTime = 3.5f;
			Hide_page01();
			GetSpriteInstance(CartoonSprites02);
			Show_page02();
			pageIndex = 3;
			break;
		case 3:
			continueBtn.delayTime = 3.0f;
			Hide_page02();
			GetSpriteInstance(CartoonSprites03);
			Show_page03();
			pageIndex = 4;
			break;
		case 4:
			continueBtn.delayTime = 4.0f;
			Hide_page03();
			GetSpriteInstance(CartoonSprites04);
			Show_page04();
			pageIndex = 5;
			break;
		case 5:
			continueBtn.delayTime = 4.0f;
			Hide_page04();
			GetSpriteInstance(CartoonSprites05);
			Show_page05();
			pageIndex = 6;
			break;
		case 6:
			continueBtn.delayTime = 4.5f;
			Hide_page05();
			GetSpriteInstance(CartoonSprites06);
			Show_page06();
			pageIndex = 7;
			break;
		case 7:
			continueBtn.delayTime = 4.5f;
			Hide_page06();
			GetSpriteInstance(CartoonSprites07);
			Show_page07();
			pageIndex = 8;
			break;
		case 8:
			continueBtn.delayTime = 2.5f;
			Hide_page07();
			GetSpriteInstance(CartoonSprites08);
			Show_page08();
			pageIndex = 9;
			break;
		// This is the end state: after page 8, further calls change nothing, and neither does any
		// value outside 1 to 9.
		case 9:
			break;
		}
	}

	/// <summary>
	/// Copies each object's SpriteAnima into the matching slot. It throws when the array holds more
	/// than six objects, and a missing component leaves a null slot.
	/// </summary>
	void GetSpriteInstance(GameObject[] sprites){
		for(int i = 0; i < sprites.Length ; i++){
			SpriteInstance[i] = sprites[i].gameObject.GetComponent<SpriteAnima>();		
		}
	}

	/// <summary>
	/// Page 1: sprites 0, 4 and 5 fade in from transparent, sprite 1 moves in with an accelerating
	/// ease and settles with three turns, sprite 2 slides to its position, and sprite 3 shrinks
	/// into place from 1.2 times its scale.
	/// </summary>
	void Show_page01(){
		
		iTween.FadeFrom(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"alpha",0,"time",SpriteInstance[0].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		
		// Sprite 1 moves for 0.6 of its time, then turns at 0.6, 0.8 and 0.9 of it, each turn
		// lasting 0.1. With delayTime 1 and time 2, the move ends at 2.2 s and the turns to y 170,
		// 185 and 180 run 2.2–2.4, 2.6–2.8 and 2.8–3.0 s.
		iTween.MoveTo(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"position",SpriteInstance[1].position,"time",SpriteInstance[1].time* 0.6f,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.easeInCubic));
		iTween.RotateTo(SpriteInstance[1].gameObject,iTween.Hash("rotation",new Vector3(90,170,0),"delay",SpriteInstance[1].delayTime+SpriteInstance[1].time* 0.6f,"time",SpriteInstance[1].time* 0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(SpriteInstance[1].gameObject,iTween.Hash("rotation",new Vector3(90,185,0),"delay",SpriteInstance[1].delayTime+SpriteInstance[1].time* 0.8f,"time",SpriteInstance[1].time* 0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(SpriteInstance[1].gameObject,iTween.Hash("rotation",new Vector3(90,180,0),"delay",SpriteInstance[1].delayTime+SpriteInstance[1].time* 0.9f,"time",SpriteInstance[1].time* 0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"position",SpriteInstance[2].position,"time",SpriteInstance[2].time,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleFrom(SpriteInstance[3].gameObject,iTween.Hash("delay",SpriteInstance[3].delayTime,"scale",SpriteInstance[3].transform.localScale * 1.2f,"time",SpriteInstance[3].time,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.FadeFrom(SpriteInstance[4].gameObject,iTween.Hash("delay",SpriteInstance[4].delayTime,"alpha",0,"time",SpriteInstance[4].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.FadeFrom(SpriteInstance[5].gameObject,iTween.Hash("delay",SpriteInstance[5].delayTime,"alpha",0,"time",SpriteInstance[5].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		
		// The continue button starts its fade after delayTime (6.0 s on this page) and receives
		// SpriteShow as the fade begins.
		iTween.FadeFrom(continueBtn.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","SpriteShow"));
	}

	/// <summary>
	/// Parents every other sprite of the page under element 0, so one 0.5 s MoveAdd of 400 local x
	/// units slides the whole page away together; pages 2 and 4 do the same.
	/// </summary>
	void Hide_page01(){
		for(int i = 1; i < CartoonSprites01.Length ; i++){
			CartoonSprites01[i].transform.parent = CartoonSprites01[0].transform;
		}
		iTween.MoveAdd(CartoonSprites01[0].gameObject,iTween.Hash("x",400,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}

	/// <summary>
	/// Page 2: sprites 0, 1 and 3 shrink into place from 1.1 times their scale. Sprite 2 fades in
	/// and moves with the same delay and time, so both effects finish together.
	/// </summary>
	void Show_page02(){
		iTween.ScaleFrom(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"scale",SpriteInstance[0].transform.localScale * 1.1f,"time",SpriteInstance[0].time,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleFrom(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"scale",SpriteInstance[1].transform.localScale * 1.1f,"time",SpriteInstance[1].time,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));

		iTween.FadeFrom(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"alpha",0,"time",SpriteInstance[2].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		// This tween needs no onstart, because the fade above sends SpriteShow at the same moment.
		iTween.MoveTo(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"time",SpriteInstance[2].time,"position",SpriteInstance[2].position,"easetype",iTween.EaseType.linear,"islocal",true));

		iTween.ScaleFrom(SpriteInstance[3].gameObject,iTween.Hash("delay",SpriteInstance[3].delayTime,"scale",SpriteInstance[3].transform.localScale * 1.1f,"time",SpriteInstance[3].time,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.FadeFrom(continueBtn.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		
	}

	void Hide_page02(){
		for(int i = 1; i < CartoonSprites02.Length ; i++){
			CartoonSprites02[i].transform.parent = CartoonSprites02[0].transform;
		}
		iTween.MoveAdd(CartoonSprites02[0].gameObject,iTween.Hash("x",400,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}

	/// <summary>
	/// Page 3: sprite 0 grows in from half size over 0.6 of its time, then overshoots to 2.2 and
	/// settles at 2.0 times the scale read here, each step taking 0.2 of its time. With time 1, the
	/// steps end 0.6, 0.8 and 1.0 s after delayTime.
	/// </summary>
	void Show_page03(){
		iTween.ScaleFrom(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"scale",SpriteInstance[0].transform.localScale * 0.5f,"time",SpriteInstance[0].time * 0.6f,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime+SpriteInstance[0].time * 0.6f,"scale",SpriteInstance[0].transform.localScale * 2.2f,"time",SpriteInstance[0].time * 0.2f,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime+SpriteInstance[0].time * 0.8f,"scale",SpriteInstance[0].transform.localScale * 2.0f,"time",SpriteInstance[0].time * 0.2f,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
	
		// Sprite 1 pops in from a tenth of its size in 0.1 of its time, then gets a 10-degree
		// rotation punch about its own y axis lasting 2 s.
		iTween.ScaleFrom(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"scale",SpriteInstance[1].transform.localScale * 0.1f,"time",SpriteInstance[1].time * 0.1f,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		iTween.PunchRotation(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime+SpriteInstance[1].time * 0.1f,"time",2.0f,"amount",new Vector3(0,10,0),"space",Space.Self));
		
		iTween.FadeFrom(continueBtn.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","SpriteShow"));
	}

	/// <summary>
	/// SpriteInstance still holds page 3 here. Sprite 0 shrinks to 0.2 times and moves to a fixed
	/// point over 0.5 s, then vanishes in 0.1 s. Sprite 1 shrinks and moves from 0.6 s to 1.1 s,
	/// after sprite 0 is gone, and is faded out by 1.2 s.
	/// </summary>
	void Hide_page03(){
		iTween.ScaleTo(SpriteInstance[0].gameObject,iTween.Hash("delay",0,"scale",SpriteInstance[0].transform.localScale * 0.2f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[0].gameObject,iTween.Hash("delay",0,"time",0.5f,"islocal",true,"position",new Vector3(-2.73f,0.5f,0.42f),"easetype",iTween.EaseType.linear));
		iTween.FadeTo(SpriteInstance[0].gameObject,iTween.Hash("delay",0.5f,"alpha",0f,"time",0.1f,"easetype",iTween.EaseType.linear));
		
		iTween.ScaleTo(SpriteInstance[1].gameObject,iTween.Hash("delay",0.6f,"scale",SpriteInstance[0].transform.localScale * 0.01f,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[1].gameObject,iTween.Hash("delay",0.6f,"position",new Vector3(-6.43f,0f,2.81f),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.FadeTo(SpriteInstance[1].gameObject,iTween.Hash("delay",1.1f,"alpha",0f,"time",0.1f,"easetype",iTween.EaseType.linear));
		
	}

	/// <summary>
	/// Page 4: sprite 0 grows from a fifth of its scale while moving to its position, then gets a
	/// 0.1 s scale punch the moment it arrives.
	/// </summary>
	void Show_page04(){
		iTween.ScaleFrom(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"scale",SpriteInstance[0].transform.localScale * 0.2f,"time",SpriteInstance[0].time,"onstart","SpriteShow","islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"position",SpriteInstance[0].position,"time",SpriteInstance[0].time,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.PunchScale(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime + SpriteInstance[0].time,"time",0.1f,"amount",new Vector3(0.2f,0.2f,0.2f),"easetype",iTween.EaseType.linear));

		iTween.MoveTo(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"position",SpriteInstance[1].position,"time",SpriteInstance[1].time,"islocal",true,"easetype",iTween.EaseType.linear));
		// Sprite 1 moves in, then disappears in 0.1 s, one second after its move ends.
		iTween.FadeTo(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime + SpriteInstance[1].time+1.0f,"time",0.1f,"alpha",0,"easetype",iTween.EaseType.linear));

		// Sprite 2 shrinks into place from 1.5 times its scale.
		iTween.ScaleFrom(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"time",SpriteInstance[2].time,"scale",SpriteInstance[2].transform.localScale*1.5f,"onstart","SpriteShow","easetype",iTween.EaseType.linear));


		
		iTween.FadeFrom(continueBtn.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","SpriteShow"));
	}

	void Hide_page04(){
		for(int i = 1; i < CartoonSprites04.Length ; i++){
			CartoonSprites04[i].transform.parent = CartoonSprites04[0].transform;
		}
		iTween.MoveAdd(CartoonSprites04[0].gameObject,iTween.Hash("x",400,"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}

	/// <summary>
	/// Page 5: each of the four sprites fades in while moving to its position, and both tweens
	/// share that sprite's delay and time.
	/// </summary>
	void Show_page05(){
		iTween.FadeFrom(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"alpha",0,"time",SpriteInstance[0].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"position",SpriteInstance[0].position,"time",SpriteInstance[0].time,"islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.FadeFrom(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"alpha",0,"time",SpriteInstance[1].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"position",SpriteInstance[1].position,"time",SpriteInstance[1].time,"islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.FadeFrom(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"alpha",0,"time",SpriteInstance[2].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"position",SpriteInstance[2].position,"time",SpriteInstance[2].time,"islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.FadeFrom(SpriteInstance[3].gameObject,iTween.Hash("delay",SpriteInstance[3].delayTime,"alpha",0,"time",SpriteInstance[3].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[3].gameObject,iTween.Hash("delay",SpriteInstance[3].delayTime,"position",SpriteInstance[3].position,"time",SpriteInstance[3].time,"islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.FadeFrom(continueBtn.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","SpriteShow"));
	}
	/// <summary>
	/// There is no animation here: each sprite of page 5 jumps back to the local position its
	/// SpriteAnima recorded in Start.
	/// </summary>
	void Hide_page05(){
		for (int i = 0; i < CartoonSprites05.Length; i++) 
		{
			SpriteAnima sprite = CartoonSprites05[i].gameObject.GetComponent<SpriteAnima>();
			sprite.SpriteHide();
			
		}
	}

	/// <summary>
	/// Page 6: sprites 0 and 1 fade in, sprites 2 and 3 slide to their positions, and sprite 4
	/// grows into place from 0.6 times its scale.
	/// </summary>
	void Show_page06(){
		iTween.FadeFrom(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"alpha",0,"time",SpriteInstance[0].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.FadeFrom(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"alpha",0,"time",SpriteInstance[1].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"position",SpriteInstance[2].position,"time",SpriteInstance[2].time,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[3].gameObject,iTween.Hash("delay",SpriteInstance[3].delayTime,"position",SpriteInstance[3].position,"time",SpriteInstance[3].time,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		
		iTween.ScaleFrom(SpriteInstance[4].gameObject,iTween.Hash("delay",SpriteInstance[4].delayTime,"time",SpriteInstance[4].time,"scale",SpriteInstance[4].transform.localScale * 0.6f,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.linear));


		iTween.FadeFrom(continueBtn.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","SpriteShow"));
	}

	/// <summary>
	/// This still reads page 6 from SpriteInstance. Sprite 4 gets a 0.6 s scale punch, then from 1
	/// s to 1.5 s all five sprites move to fixed local points.
	/// </summary>
	void Hide_page06(){
		iTween.PunchScale(SpriteInstance[4].gameObject,iTween.Hash("delay",0,"time",0.6f,"amount",new Vector3(0.2f,0.2f,0.2f),"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[0].gameObject,iTween.Hash("delay",1,"position",new Vector3(16.7f,0,-10.3f),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[1].gameObject,iTween.Hash("delay",1,"position",new Vector3(-17.3f,0,-10.8f),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[2].gameObject,iTween.Hash("delay",1,"position",new Vector3(18.2f,0,10.9f),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(SpriteInstance[3].gameObject,iTween.Hash("delay",1,"position",new Vector3(17f,0,11f),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(SpriteInstance[4].gameObject,iTween.Hash("delay",1,"position",new Vector3(-17.75f,0,11f),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		
	}

	/// <summary>
	/// Page 7: one sprite moves to its position while shaking up to 5 degrees about its own y axis
	/// for 2 s, and both start at its delayTime.
	/// </summary>
	void Show_page07(){
		iTween.MoveTo(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"position",SpriteInstance[0].position,"time",SpriteInstance[0].time,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.ShakeRotation(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"time",2.0f,"amount",new Vector3(0,5,0),"space",Space.Self));

		iTween.FadeFrom(continueBtn.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","SpriteShow"));
	}

	/// <summary>
	/// It moves to one point and shrinks to 0.6 times in 0.5 s, holds until 0.8 s, then in 0.3 s
	/// moves to a second point and grows to 1.5 times. Both scales are multiples of the scale read
	/// here, so a unit scale goes to 0.6 by 0.5 s and to 1.5 by 1.1 s.
	/// </summary>
	void Hide_page07(){
		iTween.MoveTo(CartoonSprites07[0].gameObject,iTween.Hash("delay",000,"position",new Vector3(-4.22f,0f,2.4f),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(CartoonSprites07[0].gameObject,iTween.Hash("delay",000,"time",0.5f,"scale",CartoonSprites07[0].transform.localScale * 0.60f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(CartoonSprites07[0].gameObject,iTween.Hash("delay",000 + 0.8f,"position",new Vector3(29f,0f,-15f),"time",0.3f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(CartoonSprites07[0].gameObject,iTween.Hash("delay",000 + 0.8f,"time",0.3f,"scale",CartoonSprites07[0].transform.localScale * 1.5f,"islocal",true,"easetype",iTween.EaseType.linear));

	}

	/// <summary>
	/// Page 8: sprite 0 moves in while growing from a hundredth of its scale, sprites 1 to 3 move
	/// in with an accelerating ease, and sprite 4 fades in.
	/// </summary>
	void Show_page08(){
		iTween.MoveTo(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"position",SpriteInstance[0].position,"time",SpriteInstance[0].time,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.linear));
		iTween.ScaleFrom(SpriteInstance[0].gameObject,iTween.Hash("delay",SpriteInstance[0].delayTime,"time",SpriteInstance[0].time,"scale",SpriteInstance[0].transform.localScale * 0.01f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(SpriteInstance[1].gameObject,iTween.Hash("delay",SpriteInstance[1].delayTime,"position",SpriteInstance[1].position,"time",SpriteInstance[1].time,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.easeInCubic));
		
		iTween.MoveTo(SpriteInstance[2].gameObject,iTween.Hash("delay",SpriteInstance[2].delayTime,"position",SpriteInstance[2].position,"time",SpriteInstance[2].time,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.easeInCubic));
		
		iTween.MoveTo(SpriteInstance[3].gameObject,iTween.Hash("delay",SpriteInstance[3].delayTime,"position",SpriteInstance[3].position,"time",SpriteInstance[3].time,"islocal",true,"onstart","SpriteShow","easetype",iTween.EaseType.easeInCubic));
		
		iTween.FadeFrom(SpriteInstance[4].gameObject,iTween.Hash("delay",SpriteInstance[4].delayTime,"alpha",0,"time",SpriteInstance[4].time,"onstart","SpriteShow","easetype",iTween.EaseType.linear));

		// The back button fades in on the continue button's timing (2.5 s delay), and onstart
		// sends it Show, so it is placed and enabled as the fade begins.
		iTween.FadeFrom(BtnBack.gameObject,iTween.Hash("delay",continueBtn.delayTime,"alpha",0,"time",continueBtn.time,"onstart","Show"));
	}

	/// <summary>
	/// Covers the view with a white camera fade texture and raises it to full opacity over 1.5 s.
	/// </summary>
	void Hide_page08(){
		iTween.CameraFadeAdd(iTween.CameraTexture(Color.white));
		iTween.CameraFadeTo(iTween.Hash("delay",0,"time",1.5f,"amount",1.0f,"easetype",iTween.EaseType.linear));

	}
}
