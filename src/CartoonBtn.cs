using UnityEngine;

/// <summary>
/// The cutscene's continue button (CartoonDirector's Cartoon_Btn). Releasing it hides it and asks
/// the director for the next page; SpriteAnima.SpriteShow shows it again as that page fades in.
/// </summary>
public class CartoonBtn : BtnNormalBase {

	/// <summary>
	/// Its spot on screens wider than 1.6:1; SpriteAnima uses it there.
	/// </summary>
	public Vector3 matchPS;
	/// <summary>
	/// The scene's CartoonDirector.
	/// </summary>
	public CartoonDirector director;

	void Start () {
		BaseStart ();
	}

	void Update () {
		BaseUpdate ();
	}

	public override void ReleaseFunction () {
		renderer.enabled = false;
		collider.enabled = false;
		director.DirectorController ();
	}
}
