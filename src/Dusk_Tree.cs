/*
 * Recycles two tree groups along z, like the other scenery scrollers. Its spacing is the z gap
 * between the two trees, measured once at start. Start copies the trees into the list and measures
 * that gap, except in the level named "teaching". withCam measures the gap again, sets both trees
 * to local z 0 and moves this object to the main camera's z. ChangeLevelBg maps a level number to
 * a pair of resource names, and addTexture loads that pair onto the trunk objects and the matching
 * part arrays.
 */
using UnityEngine;
using System.Collections;

public class Dusk_Tree : MonoBehaviour {
    
    public string   bg_dusk;
    public string   other_dusk;
    
    public string   bg_night;
    public string   other_night;
    
    public string   bg_rain;
    public string   other_rain;
    
    public string   bg_under;
    public string   other_under;
    
    public GameObject   child_bg1;
    public GameObject[]   child_other1;
    
    public GameObject   child_bg2;
    public GameObject[] child_other2;

	public ArrayList treeArr = new ArrayList();//记录树的数组
	
	public tree currenttree;//当前的树
	
	public tree[] trees;//树的数组
	
	float distance;//Z方向树之间的距离
	
	// Use this for initialization
	void Start () {
	
		for(int i=0;i<trees.Length;i++)
		{
		treeArr.Add(trees[i]);
		}
        // When this level returns early, distance keeps its default of 0 unless withCam runs
        // later.
        if("teaching" == Application.loadedLevelName)
        {
            return;
        }
		
		//获得两个树的世界坐标
		Vector3 tem1 = trees[0].transform.position;
		Vector3 tem2 = trees[1].transform.position;
		
		//计算两棵树的在Z轴上的距离
		distance = tem2.z - tem1.z;
		distance = System.Math.Abs(distance);
		// The gap is the absolute z difference rounded to two decimals. For example, trees at z
		// 3.0 and 48.456 give 45.46.
		distance = (float)System.Math.Round(distance,2);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Time.frameCount % 5 != 0)
			return;
		
		//机器摄像机Z轴的距离		
		float z = currenttree.transform.position.z + 60 - Camera.main.transform.position.z ;
		
		//当前树的Z轴+树的一半的距离〉60，才把当前的树的距离加上，说明树已经移动的被候车区，在重新放到制定的位置后边
		if(z < 60f)
		{
			// Adding 60 and then comparing against 60 cancels out, so the swap fires as soon as
			// the camera's z passes the current tree's z.
			int index = 0;
			
			if((tree)treeArr[0] == currenttree)
			{
				index = 1;
			}
			else{
				index = 0;
			}	
			tree changeTree = (tree)treeArr[index];
			// The other tree takes the current tree's x and y and sits one measured gap further
			// along z.
			Vector3 temp = new Vector3(currenttree.transform.position.x,currenttree.transform.position.y,distance+currenttree.transform.position.z);
			changeTree.transform.position = temp;
			currenttree = changeTree;
		}
	}
	
	//设置树的Z轴在（用于摄像机推出系统后）
	public void withCam () {
		//获得两个树的世界坐标
		Vector3 tem1 = trees[0].transform.position;
		Vector3 tem2 = trees[1].transform.position;
		
		//计算两棵树的在Z轴上的距离
		distance = tem2.z - tem1.z;
		distance = System.Math.Abs(distance);
		distance = (float)System.Math.Round(distance,2);
		
		//让两棵树预制放到的摄像机的Z位置上：去掉树本身的距离，在+摄像机的距离
		Vector3 temp = trees[0].transform.localPosition;
		// Both trees take the first tree's local x and y with z set to 0, so they sit together
		// until later swaps space them out by distance.
		temp.z = 0;
		trees[0].transform.localPosition = temp;
		trees[1].transform.localPosition = temp;
		temp = transform.position;
		temp.z = Camera.mainCamera.transform.position.z;
		transform.position = temp;
	}

	//根据任务，在确定的关卡切换背景树木的贴图
    public void ChangeLevelBg(int level)
    {
        // Case 2 uses the under pair and case 3 the rain pair; any other number leaves the
        // textures unchanged.
        switch(level)
        {
            case 0:
                addTexture(bg_dusk, other_dusk);
                break;
            case 1:
                addTexture(bg_night, other_night);
                break;
            case 2:
                addTexture(bg_under, other_under);
                break;
            case 3:
                addTexture(bg_rain, other_rain);
                break;                                     
            default:
                break;
        }
    }
    
    //设置树的贴图，树由两个部分组成：主体部分，穿插部分。因为两个树预置的主体是3个，穿插部分是4个，所以用GameObjec【】来存放不同的穿插物体
    //并且更改树的树干贴图
    private void addTexture(string bg_big, string bg_other)
    {
        child_bg1.renderer.material.mainTexture = Resources.Load(bg_big) as Texture2D;
        child_bg2.renderer.material.mainTexture = Resources.Load(bg_big) as Texture2D;
        
        // The loop length comes from child_other1, and child_other2 is read with the same index,
        // so child_other2 must have at least as many elements. Each slot loads its texture with a
        // separate Resources.Load call.
        for(int i=0;i<=child_other1.Length-1;i++)
        {
            child_other1[i].renderer.material.mainTexture = Resources.Load(bg_other) as Texture2D;
            child_other2[i].renderer.material.mainTexture = Resources.Load(bg_other) as Texture2D;
        }
    }
}
