/*
 * Draws an integer with one quad per digit, each showing one tenth of a horizontal digit strip
 * chosen by a texture offset. setNumber clamps the value and writes the digits from least
 * significant up. It can also center the used digits along the z axis, dx apart. getStartPosition
 * returns the position of the highest visible slot.
 */
using UnityEngine;

public class PriceNum : MonoBehaviour {
	public bool inMiddle;
	public bool isLeft;
	
	public int number;
	public int addNumber;
	public int stepNum;
	public bool noStep;
	private float runTime;
	public float dx;
	public Texture numberTex; 
	public GameObject[] numbersObj;

	// Use this for initialization
	void Start () {
		
		// The x scale of 0.1 shows one of ten digit cells. A cell's offset is then digit/10.
		Vector2 texSize = new Vector2(0.1f, 1.0f);
		for(int i=0; i<numbersObj.Length; i++)
		{
			GameObject numObj = numbersObj[i];
			// Reading renderer.material gives each quad its own material instance. The later
			// sharedMaterial offset calls therefore change only that quad's digit.
			numObj.renderer.material.mainTexture = numberTex;
			numObj.renderer.sharedMaterial.SetTextureScale("_MainTex", texSize);
			numObj.renderer.enabled = false;
		}
		
		setNumber();
	}
	

	public void setHide(bool isHide)
	{
		for(int i=0; i<=numbersObj.Length-1; i++)
		{
			GameObject numObj = numbersObj[i];
			numObj.renderer.enabled = false;

		}
	}

	public void setNumber()
	{
		// A zero spacing is treated as unset and replaced with 0.75.
		if(dx > -0.00001f && dx < 0.00001f)
		{
			dx = 0.75f;
		}
		// Negative or zero totals show 0. Larger totals keep only as many low digits as there are
		// slots. Example: 12345 with three slots shows 345.
		int number1 = number + addNumber;
		if(number1 <= 0)
		{
			number1 = 0;
		}else{
			number1 = number1 % (int)Mathf.Pow(10,numbersObj.Length);
		}
		for(int i=0; i<numbersObj.Length; i++)
		{
			GameObject numObj = numbersObj[i];
			numObj.renderer.enabled = false;
		}
		int index = 0;
		if(isLeft){
			// Left alignment starts far enough along that the last digit lands in the final slot.
			// Example: 345 with five slots fills slots 2 to 4.
			index = numbersObj.Length - number1.ToString().Length;
		}
		
		int number2 = number1;
		
		for(;index<numbersObj.Length;index++){
			int num = number2%10;
			GameObject numObj = numbersObj[index];
			numObj.renderer.enabled = true;
			// Digit 7 gives offset 0.7, the eighth cell of the strip.
			Vector2 offset = new Vector2(num/10.0f,0.0f);
			numObj.renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
			number2 = number2 / 10;
			if(number2 <= 0)
			{
				break;
			}
		}
		// After the break, index is the last slot written, so adding one gives the count of slots
		// from 0 that are used. Without isLeft, that equals the digit count.
		index++;
		if(inMiddle)
		{
			if(index%2 == 1)
			{
				// Odd count, for example 3: slot 1 sits at the center, slot 2 at z - dx and slot 0
				// at z + dx.
				int middle = index /2;
				numbersObj[middle].transform.position = transform.position;
				for(int i=0;i<middle;i++)
				{	
					int delta = i+1; 
					Vector3 pos = transform.position;
					pos.z = pos.z - dx*delta;
					numbersObj[middle+delta].transform.position = pos;
					
					pos = transform.position;
					pos.z = pos.z + dx*delta;
					numbersObj[middle-delta].transform.position = pos;
					
				}
			}else{
				// Even count, for example 4: slots 2 and 1 sit at z -/+ 0.5dx, and slots 3 and 0
				// at z -/+ 1.5dx.
				int middle = index /2;
				for(int i=0;i<middle;i++)
				{	
					int delta = i; 
					Vector3 pos = transform.position;
					pos.z = pos.z - dx*(delta+0.5f);
					numbersObj[middle+delta].transform.position = pos;
					
					pos = transform.position;
					pos.z = pos.z + dx*(delta+0.5f);
					numbersObj[middle-delta-1].transform.position = pos;
					
				}
			}
		}
	}
	
	/// <summary>
	/// Scans from the last slot down. Returns the zero vector if no digit is visible.
	/// </summary>
	public Vector3 getStartPosition()
	{
		for(int i=numbersObj.Length-1;i>=0;i--)
		{
			GameObject numObj = numbersObj[i];
			if(numObj.renderer.enabled)
			{
				return numObj.transform.position;
			}
		}
		return new Vector3(0,0,0);
	}
	
}
