/*
 * Records mouse drags as polylines and draws them with GL after the camera renders. Update starts
 * a new point list when the button is pressed and adds the mouse position on every frame it is
 * held. On release it stores the list under the next index unless the list has fewer than two
 * points. OnPostRender draws every stored line and the line in progress as segments in a 0 to 1
 * orthographic space.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestGL : MonoBehaviour
{
	// 材质
	public Material material;
	// 记录画出的每一条线需要的点
	private Dictionary<int, List<Vector3>> dicOfLine;
	// 正在画的线需要的点
	private List<Vector3> tempList;
	// 记录线的index
	private int index = -1;
	
	void Start()
	{
		// 初始化
		dicOfLine = new Dictionary<int, List<Vector3>>();
	}
	
	void Update()
	{
		// 鼠标点击
		if (Input.GetMouseButtonDown(0))
		{
			// 记录索引前进
			index += 1;
			// 获取点集合
			tempList = new List<Vector3>();
		}
		// 鼠标拖拽
		if (Input.GetMouseButton(0))
		{
			// 记录点
			tempList.Add(Input.mousePosition);
		}
		// 鼠标抬起
		if (Input.GetMouseButtonUp(0))
		{
			// 点不够
			if (tempList.Count < 2)
			{
				// 索引后退
				index -= 1;
				// Rolling the index back keeps the keys 0, 1, 2 and so on with no gaps.
				// OnPostRender depends on this, because it reads dicOfLine[i] for every i below
				// Count.
				return;
			}
			// 整合点
			dicOfLine.Add(index, tempList);
		}
	}
	
	// 渲染后
	void OnPostRender()
	{
		// 材质为空，退出
		if (!material)
			return;
		// 设置第一个shaderpass
		material.SetPass(0);
		// 正交化，将屏幕规范化
		GL.LoadOrtho();
		// 开始
		GL.Begin(GL.LINES);
		// 记录线的数量
		int lineCount = dicOfLine.Count;
		// 遍历所有线
		for (int i = 0; i < lineCount; i++)
		{
			// 获取线上的点
			List<Vector3> lineList = dicOfLine[i];
			// 点的数量
			int pointCount = lineList.Count;
			// 画线
			for (int j = 0; j < pointCount - 1; j++)
			{
				// Each segment joins point j to point j+1, so 5 points give 4 segments.
				Vector3 tempV3 = lineList[j];
				Vector3 tempV3n = lineList[j + 1];
				DrawLine2D(tempV3.x, tempV3.y, tempV3n.x, tempV3n.y);
			}
		}
		// 画正在画的线
		if (tempList != null)
		{
			// 点的数量
			int pointCount = tempList.Count;
			// 画线
			for (int j = 0; j < pointCount - 1; j++)
			{
				Vector3 tempV3 = tempList[j];
				Vector3 tempV3n = tempList[j + 1];
				DrawLine2D(tempV3.x, tempV3.y, tempV3n.x, tempV3n.y);
			}
		}
		// 结束
		GL.End();
	}
	
	// 2D中虚拟线
	void DrawLine2D(float x1, float y1, float x2, float y2)
	{
		// Dividing by the screen size turns pixels into the 0 to 1 space set by LoadOrtho. For
		// example, x 480 on a 960-pixel-wide screen becomes 0.5.
		GL.Vertex(new Vector3(x1 / Screen.width, y1 / Screen.height, 0));
		GL.Vertex(new Vector3(x2 / Screen.width, y2 / Screen.height, 0));
	}
}
