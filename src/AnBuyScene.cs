/*
 * Maps a requested corn pack size to a purchase code in TempValue.anBuyType and shows the matching
 * price text on a tk2d text mesh.
 */
using UnityEngine;

public class AnBuyScene : MonoBehaviour {

    public tk2dTextMesh textMesh;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// num is the pack size itself, not an index: 5000, 16000, 80000, 120000, 280000 and 500000
    /// give codes 1 to 6, and 521 gives code 7. For example, SetBuyType(80000) stores 3.
    /// </summary>
    public void SetBuyType(int num)
    {
        switch (num)
        {
            case 5000:
                TempValue.anBuyType = 1;
                textMesh.text = "Pay 0.99$ to get 5000 Corns";
                // Commit is called after each text change so the tk2d mesh is rebuilt with the new
                // string.
                textMesh.Commit();
                break;
            case 16000:
                TempValue.anBuyType = 2;
                textMesh.text = "Pay 1.99$ to get 16000 Corns";
                textMesh.Commit();
                break;
            case 80000:
                TempValue.anBuyType = 3;
                textMesh.text = "Pay 6.99$ to get 80000 Corns";
                textMesh.Commit();
                break;
            case 120000:
                TempValue.anBuyType = 4;
                textMesh.text = "Pay 9.99$ to get 120000 Corns";
                textMesh.Commit();
                break;
            case 280000:
                TempValue.anBuyType = 5;
                textMesh.text = "Pay 19.99$ to get 280000 Corns";
                textMesh.Commit();
                break;
            case 500000:
                TempValue.anBuyType = 6;
                textMesh.text = "Pay 30.99$ to get 500000 Corns";
                textMesh.Commit();
                break;
            case 521:
                TempValue.anBuyType = 7;
                textMesh.text = "Pay 0.99$ to get New Scene";
                textMesh.Commit();
                break;
            // Any other value shows the 5000-corn text but leaves anBuyType at whatever it held
            // before.
            default:
                textMesh.text = "Pay 0.99$ to get 5000 Corns";
                textMesh.Commit();
                break;
        }
       
    }
}
