/*
 * Lays out the game screen and runs the feedback animations for one round. CustomAwake positions
 * the buttons, score, car image, shadow, penalty and continue sprites. It then collects the bonus
 * sprites before building the cover-tile grid over the car image, because the tile step moves each
 * bonus under the tile at the same index. TileButton reports taps to TileWasClicked, which moves
 * the level-0 tutorial from its first hint to its second. Answer presses reach AnswerWasClicked,
 * which plays either a penalty fade or the end-of-level sequence that scores the covered tiles and
 * reveals the continue button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class GameGui : BaseGui
{
	/// <summary>
	/// Layout constants are unscaled pixels and are multiplied by Scale where used; BUTTON_SPACING
	/// is both the first button's offset and the step between answer buttons.
	/// </summary>
	private const float MARGIN_LEFT = 24.0f;
	private const float MARGIN_RIGHT = 0.0f;
	private const float BUTTON_SPACING = 100.0f;
	
	public GUIQuadObj[] answerButtons;
	public GUIQuadObj backButton;
	public GUIQuadObj audioButton;
	public GUIQuadObj continueButton;
	public GUIQuadObj score;
	public GUIQuadObj carImage;
	public GUIQuadObj carShadow;
	public GUIQuadObj tutorialBoxGlow;
	public GUIQuadObj tutorialBoxArrow;
	public GUIQuadObj tutorialButtonArrow;
	public GUIQuadObj[] tutorialButtonGlow;
	public GUIQuadObj penalty;
	
	public Material carImageMaterial;
	public Texture2D defaultTexture;
	
	private GUIQuadObj[] bonusImages;
	/// <summary>
	/// Capacity 36 fits the largest 6x6 grid; only the first split*split tagged tiles are ever
	/// added.
	/// </summary>
	private ArrayList tiles = new ArrayList(36);
	/// <summary>
	/// Copy of tiles; index i here is paired with bonusImages[i] in every later loop.
	/// </summary>
	private ArrayList currentTiles;
	private WWW imageSource;
	private Texture2D imgTexture;
	/// <summary>
	/// The car image uses this fixed scale instead of ScaleVector, so tiles sized from
	/// IMAGE_SIZE_ANDROID line up with it.
	/// </summary>
	private Vector2 imageScale = new Vector2(GameSettings.IMAGE_SCALE_ANDROID, GameSettings.IMAGE_SCALE_ANDROID);
	private GameText guiText;
	
	protected override void CustomAwake()
	{
		base.CustomAwake();
		
		// Takes the first GameText in the scene; indexing [0] throws if there is none.
		guiText = FindSceneObjectsOfType(typeof(GameText))[0] as GameText;
		
		//TEST
		Debug.Log("Answer: " + ApplicationContext.Current.CorrectAnswerID);
		
		// Shown until LoadTextureFromDisk at the end of this method replaces it, and kept if there
		// is no image name.
		carImageMaterial.mainTexture = defaultTexture;
		
		//BACK BUTTON
		backButton.mScale = ScaleVector;
		// mLocation is the sprite's centre, so half the scaled size puts the button flush in the
		// origin corner.
		backButton.mLocation = new Vector2(backButton.mWidth * 0.5f * Scale, backButton.mHeight * 0.5f * Scale);
		
		//AUDIO BUTTON
		audioButton.mScale = ScaleVector;
		audioButton.mLocation = new Vector2(256.0f * Scale, 32.0f * Scale);
		
		//ANDSWER BUTTONS
		float y;
		// First button centre sits at BUTTON_SPACING plus half its height; e.g. with Scale 1 and
		// height 80, the buttons are centred at y = 140, 240, 340 and so on.
		y = (BUTTON_SPACING + (answerButtons[0].mHeight * 0.5f)) * Scale;
		for (int i = 0; i < answerButtons.Length; i++)
		{
			GUIQuadObj button = answerButtons[i];
			
			button.mScale = ScaleVector;
			button.mLocation = new Vector2((MARGIN_LEFT + (button.mWidth * 0.5f)) * Scale, y);
			
			y += BUTTON_SPACING * Scale;
			
			// Buttons beyond the number of possible answers are hidden and disabled; e.g. four
			// buttons and three answers leaves the fourth off.
			bool visible = (ApplicationContext.Current.PossibleAnswers.Length > i);
			
			button.mVisible = visible;
			button.mEnabled = visible;
		}
		
		//SCORE LABEL
		score.mScale = ScaleVector;
		// Score sits against the Screen.height edge, with its left edge at MARGIN_LEFT like the
		// answer buttons.
		score.mLocation = new Vector2((MARGIN_LEFT + (score.mWidth * 0.5f)) * Scale, Screen.height - (score.mHeight * 0.5f * Scale));
		
		//IMAGE
		carImage.mScale = imageScale;
		// Centres the car so its scaled size plus 16 px of padding touches the
		// Screen.width/Screen.height corner; e.g. width 512 at scale 1 gives x = Screen.width -
		// 264.
		carImage.mLocation = new Vector2(Screen.width - (((carImage.mWidth) + 16 ) * 0.5f * imageScale.x), Screen.height - (((carImage.mHeight) + 16 ) * 0.5f * imageScale.y));
		carImage.mUV = new Vector2(0, carImage.mHeight - 1);
		
		//IMAGE SHADOW
		carShadow.mLocation = carImage.mLocation;
		// Uniform scale that makes the shadow quad's height 1% larger than the car image's
		// unscaled width.
		float scl = (float)carImage.mWidth/carShadow.mHeight * 1.01f;
		carShadow.mScale = new Vector2(scl, scl);
		Debug.Log("CAR SHADOW SCALE: " + scl);
		
		//PENALTY IMAGE
		penalty.mScale = ScaleVector;
		penalty.mLocation = carImage.mLocation;
		penalty.mVisible = false;
		
		//CONTINUE BUTTON
		y = (carImage.mLocation.y - (carImage.mHeight*carImage.mScale.y*0.5f)) + (continueButton.mHeight * 0.5f * Scale);
		continueButton.mScale = ScaleVector;
		continueButton.mLocation = new Vector2(carImage.mLocation.x, y);
		continueButton.mVisible = false;
		continueButton.mEnabled = false;
		
		//SET BONUS IMAGES
		AwakeBonus();
		
		//SET TILES
		int split = 6;
		// Difficulty sets the grid side length; any value not listed falls through to 6.
		switch(ApplicationContext.Current.Difficulty)
		{
			case GameDifficulty.Tiles3x3:
				split = 3;
				break;
				
			case GameDifficulty.Tiles4x4:
				split = 4;
				break;
				
			case GameDifficulty.Tiles5x5:
				split = 5;
				break;
				
			case GameDifficulty.Tiles6x6:
			default:
				split = 6;
				break;
		}
		
		// The same tag is used at every difficulty; split only limits how many tagged tiles are
		// laid out.
		AwakeTiles(this.tiles, "Tile-3x3", split);
		AwakeCurrentTiles(this.tiles);
		
		// Needs at least one tile; the glow borrows the tile scale so it matches the grid.
		GUIQuadObj firstTile = tiles[0] as GUIQuadObj;
		
		//SET TUTORIAL OBJS
		tutorialBoxGlow.mScale = firstTile.mScale;
		tutorialBoxGlow.mLocation = carImage.mLocation;
		// Tutorial hints are shown only on level 0.
		tutorialBoxGlow.mVisible = (ApplicationContext.Current.Level == 0);
		
		tutorialBoxArrow.mScale = ScaleVector;
		tutorialBoxArrow.mLocation = tutorialBoxGlow.mLocation + new Vector2((-178.0f * Scale), (-160.0f * Scale));
		tutorialBoxArrow.mVisible = (ApplicationContext.Current.Level == 0);
		
		tutorialButtonArrow.mScale = ScaleVector;
		tutorialButtonArrow.mLocation = answerButtons[0].mLocation + new Vector2((200.0f * Scale), (80.0f * Scale));
		tutorialButtonArrow.mVisible = false;
		
		// Requires answerButtons to be at least as long as tutorialButtonGlow.
		for (int i = 0; i < tutorialButtonGlow.Length; i++)
		{
			GUIQuadObj glow = tutorialButtonGlow[i];
			GUIQuadObj button = answerButtons[i];
			
			glow.mScale = ScaleVector;
			glow.mLocation = button.mLocation;
			glow.mVisible = false;
		}
		
		LoadTextureFromDisk();
	}
	
	protected override void CustomUpdate ()
	{
		base.CustomUpdate ();
		
		// On Android the back or menu key leaves the round for the main menu.
		if (Application.platform == RuntimePlatform.Android)
		{
	        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
			{
				Application.LoadLevel("MainMenuScene");
			}
		}
	}
	
	private void AwakeBonus()
	{
		// The order of this array decides which bonus sprite pairs with which tile in
		// AwakeCurrentTiles.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("Bonus");
		bonusImages = new GUIQuadObj[objs.Length];
		for (int i = 0; i < objs.Length; i++)
		{
			bonusImages[i] = objs[i].GetComponent<GUIQuadObj>();
			bonusImages[i].mScale = ScaleVector;
			bonusImages[i].mVisible = false;
		}
		Debug.Log(string.Format("CAR TRIVIA: {0} Bonus Tiles", bonusImages.Length));
	}
	
	private void AwakeCurrentTiles(ArrayList array)
	{
		// Reveals and enables every laid-out tile and moves the bonus at the same index under it,
		// so there must be at least as many bonus sprites as tiles.
		currentTiles = new ArrayList(array);
		for(int i = 0; i < currentTiles.Count; i++)
		{
			GUIQuadObj tile = currentTiles[i] as GUIQuadObj;
			GUIQuadObj bonus = bonusImages[i];
			
			tile.mVisible = true;
			tile.mEnabled = true;
			bonus.mLocation = tile.mLocation;
		}
	}
	
	private void AwakeTiles(ArrayList array, string tag, int split)
	{
		// Every tagged tile starts hidden and disabled; only the first split*split are positioned
		// and added, and the rest stay off.
		GameObject[] objs = GameObject.FindGameObjectsWithTag(tag);
		for (int i = 0; i < objs.Length; i++)
		{
			GUIQuadObj tile = objs[i].GetComponent<GUIQuadObj>();
			tile.mVisible = false;
			tile.mEnabled = false;
			if (i < split*split)
			{
				array.Add(tile);
				// Scales each tile so split tiles span IMAGE_SIZE_ANDROID.x; e.g. width 512, split
				// 4 and tile width 128 gives 1.0.
				float newScale = (GameSettings.IMAGE_SIZE_ANDROID.x/split)/tile.mWidth;
				float dx = tile.mWidth * newScale;
				float dy = tile.mHeight * newScale;
				
				// Row-major order: i % split is the column and i / split is the row.
				int x = i % split;
				int y = i / split;
				// n = -(split-1)/2 centres the grid on the car image; split 3 gives offsets -1, 0,
				// 1 tile widths and split 4 gives -1.5 to 1.5.
				float n = (split-1)/-2.0f;
				
				float xStart = carImage.mLocation.x + ((n + x) * dx);
				float yStart = carImage.mLocation.y + ((n + y) * dy);
				
				tile.mScale = new Vector2(newScale, newScale);
				tile.mLocation = new Vector2(xStart, yStart);
			}
		}
		Debug.Log(string.Format("CAR TRIVIA: {0} tiles loaded for'{1}'", array.Count, tag));
	}
	
	private void LoadTextureFromDisk()
	{
		// Loads only for a non-empty image name; the bytes under Resources/Images are decoded by
		// Texture2D.LoadImage, which also resizes the texture.
		if (ApplicationContext.Current.ImageName != null &&
			ApplicationContext.Current.ImageName.Length > 0)
		{
			Vector2 imageSize = GameSettings.IMAGE_SIZE_ANDROID;
			
			TextAsset bindata = Resources.Load("Images/"+ApplicationContext.Current.ImageName, typeof(TextAsset)) as TextAsset;
		    imgTexture = new Texture2D(Mathf.RoundToInt(imageSize.x), Mathf.RoundToInt(imageSize.y));
		    imgTexture.LoadImage(bindata.bytes);
			carImageMaterial.mainTexture = imgTexture;
		}
	}
	
	private void LoadTextureFromWeb()
	{
        imgTexture = new Texture2D(GameSettings.IMAGE_WIDTH, GameSettings.IMAGE_HEIGHT, TextureFormat.RGB24, false);
        imageSource = new WWW("http://studio.example/Images/TestCar1.jpg");
        StartCoroutine("loadImageUrl");
	}
	
	private IEnumerator loadImageUrl(){
        while (!imageSource.isDone)
        {
			Debug.Log("Waiting: " + System.DateTime.Now.ToLongTimeString());
			yield return new WaitForSeconds(0.1f);
        }
        imageSource.LoadImageIntoTexture(imgTexture);
		carImageMaterial.mainTexture = imgTexture;
	}
	
	
	public void TileWasClicked()
	{
		// Glow visibility doubles as the tutorial flag; once it is hidden, later tile taps do
		// nothing here.
		if (tutorialBoxGlow.mVisible)
		{
			tutorialBoxGlow.Visible = false;
			tutorialBoxArrow.Visible = false;
			guiText.tutorial1Text.Enabled = false;
			
			tutorialButtonArrow.Visible = true;
			for (int i = 0; i < tutorialButtonGlow.Length; i++)
			{
				GUIQuadObj glow = tutorialButtonGlow[i];
				GUIQuadObj button = answerButtons[i];
				// Glows appear only behind answer buttons that are visible.
				glow.Visible = button.mVisible;
			}
			
			guiText.tutorial2Text.Enabled = true;
		}
	}
	
	public void AnswerWasClicked(int answerID, GuiManagerButtonTap sender)
	{
		// Presses after the level is finished are ignored, so the end sequence cannot be started
		// twice.
		if (ApplicationContext.Current.DidFinishLevel) { return; }
		
		ApplicationContext.Current.AnswerWasClicked(answerID);
		// Re-reading DidFinishLevel after the context has processed the answer tells whether this
		// press ended the level.
		if (ApplicationContext.Current.DidFinishLevel)
		{
			Debug.Log("Running: EndGameAnimation");
			StartCoroutine("EndGameAnimation");
			sender.Disabled = true;
		}
		else
		{
			Debug.Log("Running: WrongAnswerAnimation");
			// Stopping first restarts the penalty from full opacity when wrong answers come
			// quickly.
			StopCoroutine("WrongAnswerAnimation");
			StartCoroutine("WrongAnswerAnimation");
		}
	}
	
	/// <summary>
	/// Holds the penalty fully opaque for one second, then fades alpha linearly over 0.5 s; e.g. at
	/// 0.25 s alpha is 0.5.
	/// </summary>
	private IEnumerator WrongAnswerAnimation()
	{
		Color tempColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		penalty.Tint = tempColor;
		penalty.Visible = true;
		
		yield return new WaitForSeconds(1.0f);
		
		float timeToLive = 0.0f;
		float timeMax = 0.5f;
		while(timeToLive < timeMax)
		{
			tempColor.a = 1.0f - (timeToLive/timeMax);
			penalty.Tint = tempColor;
			timeToLive += Time.deltaTime;
			yield return new WaitForSeconds(Time.deltaTime);
		}
		
		penalty.Visible = false;
	}
	
	/// <summary>
	/// Scores every tile, reveals bonuses on the still-covered ones with a 0.1 s stagger, fades
	/// those pairs out, hides all tiles and bonuses, waits one second and then offers Continue.
	/// </summary>
	private IEnumerator EndGameAnimation()
	{
		int i;
		Color tempColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		
		for (i = 0; i < currentTiles.Count; i++)
		{
			GUIQuadObj tile = currentTiles[i] as GUIQuadObj;
			// mEnabled is still true only for tiles never tapped, since TileButton disables a tile
			// on touch-up.
			ApplicationContext.Current.EvaluateTile(tile.mEnabled);
			
			if (tile.mEnabled)
			{
				bonusImages[i].Visible = true;
				yield return new WaitForSeconds(0.1f);
			}
		}
		
		float timeToLive = 0.0f;
		float timeMax = GameSettings.TILE_END_GAME_FADE_DURATION;
		while(timeToLive < timeMax)
		{
			tempColor.a = 1.0f - (timeToLive/timeMax);
			
			for (i = 0; i < currentTiles.Count; i++)
			{
				GUIQuadObj tmpTile = currentTiles[i] as GUIQuadObj;
				GUIQuadObj tmpBonus = bonusImages[i];
				// Only tiles that received a bonus are faded; tapped tiles have already faded
				// themselves.
				if (tmpBonus.mVisible) 
				{
					tmpTile.Tint = tempColor;
					tmpBonus.Tint = tempColor;
				}
			}
			timeToLive += Time.deltaTime;
			yield return new WaitForSeconds(Time.deltaTime);
		}
		
		for (i = 0; i < currentTiles.Count; i++)
		{
			GUIQuadObj tmpTile = currentTiles[i] as GUIQuadObj;
			GUIQuadObj tmpBonus = bonusImages[i];
			tmpTile.Visible = false;
			tmpBonus.Visible = false;
		}
		
		yield return new WaitForSeconds(1.0f);
		
		continueButton.Visible = true;
		continueButton.Enabled = true;
		guiText.continueText.Enabled = true;
	}
	
}
