// Stand-in for the third-party GUI kit (GUIManager, GUIQuadObj, GUITextObj) that every screen
// uses: its state and its touch hand-off, not its drawing. Positions are screen pixels with y
// running down from the top.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GUIQuadObj : MonoBehaviour
{
	public enum FrameMode
	{
		FROM_MATERIALINDEXSTART
	}
	
	/// <summary>
	/// The quad's centre.
	/// </summary>
	public Vector2 mLocation;
	public Vector2 mScale = new Vector2(1, 1);
	public int mWidth;
	public int mHeight;
	public Vector2 mUV;
	public bool mVisible = true;
	public bool mEnabled = true;
	public Color mTint = new Color(1, 1, 1, 1);
	public int[] frameRun;
	
	public bool Visible
	{
		get { return mVisible; }
		set { mVisible = value; }
	}
	
	public bool Enabled
	{
		get { return mEnabled; }
		set { mEnabled = value; }
	}
	
	public Vector2 UV
	{
		get { return mUV; }
		set { mUV = value; }
	}
	
	public Color Tint
	{
		get { return mTint; }
		set { mTint = value; }
	}
	
	public void StartFPS(int start, int end, int fps, FrameMode mode)
	{
		frameRun = new int[] { start, end, fps };
	}
}

public class GUITextObj
{
	public Font font;
	public Material TextMaterial;
	public bool Enabled;
	public Vector2 Location;
	public string Text;
	
	public void SetFormat(Font font, TextAlignment alignment, TextAnchor anchor, float lineSpacing, float characterSpacing)
	{
		this.font = font;
	}
}

public class GUITextManager
{
	public List<GUITextObj> texts = new List<GUITextObj>();
	
	public GUITextObj GetGUIText(int layer)
	{
		GUITextObj text = new GUITextObj();
		texts.Add(text);
		return text;
	}
}

/// <summary>
/// Turns a press and a release of the mouse into onGUIDown and onGUIUp for every visible, enabled
/// quad under the pointer. A release reaches the quads only when this manager saw the press.
/// </summary>
public class GUIManager : MonoBehaviour
{
	public int ScreenWidth;
	public int ScreenHeight;
	public GUITextManager ptrTextMgr = new GUITextManager();
	private bool pressed;
	
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			pressed = true;
			SendToQuads("onGUIDown");
		}
		else if (Input.GetMouseButtonUp(0) && pressed)
		{
			pressed = false;
			SendToQuads("onGUIUp");
		}
	}
	
	private void SendToQuads(string message)
	{
		iPhoneTouch touch = new iPhoneTouch { position = new Vector2(Input.mousePosition.x, Input.mousePosition.y) };
		float x = Input.mousePosition.x;
		float y = Screen.height - Input.mousePosition.y;
		GUIQuadObj[] hit = FindSceneObjectsOfType(typeof(GUIQuadObj)).Cast<GUIQuadObj>().Where(q => q.mVisible && q.mEnabled
			&& Math.Abs(x - q.mLocation.x) <= q.mWidth * q.mScale.x / 2 && Math.Abs(y - q.mLocation.y) <= q.mHeight * q.mScale.y / 2).ToArray();
		foreach (GUIQuadObj quad in hit)
		{
			quad.gameObject.SendMessage(message, touch);
		}
	}
}
