/*
 * Base for GUI scene scripts that fits layout to the screen before subclasses run. Awake picks a
 * scale of 0.5, 0.75 or 1 from the screen height and reports the screen size to the GUIManager. It
 * also stretches the background to the screen width and works out margin limits, then calls
 * CustomAwake. Start, Update and OnDestroy forward to overridable Custom hooks, and GetFont
 * returns the font set that matches the chosen scale.
 */
using System;
using UnityEngine;

public class BaseGui : MonoBehaviour {
	private const float MARGIN = 32.0f;
	
	private float _lowerLimit = 50.0f;
	private float _rightLimit = MARGIN;
	private float _leftLimit = MARGIN;
	private float _scale = 1.0f;
	private float _iPhoneScale = 1.0f;
	private Vector2 _scaleVector = new Vector2(1, 1);
	private Vector2 _iPhoneScaleVector = new Vector2(1, 1);
	
	private Vector2 _textOffset;
	private Vector2 _textSmallOffset;
	
	public GUIQuadObj background;
	public GUIManager guiManager;
	
	public Font[] fonts050;
	public Font[] fonts075;
	public Font[] fonts100;
	
	protected float UpperLimit { get { return 0.0f; } }
	protected float LowerLimit { get { return _lowerLimit; } }
	protected float RightLimit { get { return _rightLimit; } }
	protected float LeftLimit { get { return _leftLimit; } }
	protected float Scale { get { return _scale; } }
	protected Vector2 ScaleVector { get { return _scaleVector; } }
	protected Vector2 TextOffset { get { return _textOffset; } }
	protected Vector2 TextSmallOffset { get { return _textSmallOffset; } }
	
	/// <summary>
	/// Runs before Start, so subclasses can read Scale and the limits in CustomStart.
	/// </summary>
	void Awake() {
		// Configure resolution and scale
		if (guiManager == null) {
			guiManager = gameObject.GetComponent<GUIManager>();
		}
		guiManager.ScreenWidth = Screen.width; 
		guiManager.ScreenHeight = Screen.height;
		Debug.Log(String.Format("Resolution set to {0}x{1}", guiManager.ScreenWidth, guiManager.ScreenHeight));
		
		// A height of 320 or less gives 0.5, 321–640 gives 0.75, and anything taller gives 1.0.
		if (Screen.height <= 320) {
			_scale = 0.5f;
		} else if (Screen.height <= 640) {
			_scale = 0.75f;
		} else {
			_scale = 1.0f;
		}
		Debug.Log(String.Format("CAR TRIVIA - Scale: {0}%", Mathf.RoundToInt(_scale * 100)));
		_scaleVector = new Vector2(_scale, _scale);
		
		_textOffset = new Vector2(0, GameSettings.TEXT_OFFSET * _scale);
		_textSmallOffset = new Vector2(0, GameSettings.TEXT_SMALL_OFFSET * _scale);
		
		// Adjust backgrounds
		if(background != null) {
			// Scales by width alone and keeps the aspect: a 960 wide background on a 480 wide
			// screen gets 0.5 on both axes, centered.
			float scrollScale = (float)Screen.width / background.mWidth;
			background.mLocation = new Vector2(Screen.width/2f, Screen.height/2f);
			background.mScale = new Vector2(scrollScale, scrollScale);
			Debug.Log(String.Format("CAR TRIVIA - Background scale set to: {0} [{2} / {1}]", scrollScale, background.mWidth, Screen.width));
		}
		
		// Margin shrinks with scale: at 0.75 and height 640, LowerLimit is 640 - 24 = 616 and
		// LeftLimit is 24.
		_lowerLimit = Screen.height - (MARGIN * _scale);
		_leftLimit = MARGIN * _scale;
		_rightLimit = Screen.width - (MARGIN * _scale);
		
		CustomAwake();
	}
	protected virtual void CustomAwake(){}
	
	void Start () {
		AudioListener.volume = 1.0f;
		CustomStart();
	}
	protected virtual void CustomStart(){}
	
	void Update () {
		CustomUpdate();
	}
	protected virtual void CustomUpdate(){}
	
	void OnDestroy() {
		CustomDestroy();
	}
	
	protected virtual void CustomDestroy(){}
	
	protected Font GetFont(int index) {
		// Exact float comparison holds because _scale is only ever set to these three literals;
		// index must exist in the chosen array.
		if (_scale == 1.0f) {
			return fonts100[index];
		} else if (_scale == 0.75f) {
			return fonts075[index];
		} else {
			return fonts050[index];
		}
	}
	
	public static Color GetRGB(int r, int g, int b){
		// Maps 0–255 channel values to Unity's 0–1 range, e.g. 255 becomes 1.0.
		return new Color(r/255.0f, g/255.0f, b/255.0f);
	}
	
	protected bool isTablet() {
		if(Screen.width >= 1000 || Screen.height >= 1000) {
			return true;
		}
		return false;
	}
}
