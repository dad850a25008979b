// The scene table: what the engine's scene files hold for each scene, the objects that the game's
// code needs, their components, public fields, tags and quad sizes. The art is missing, so the
// sizes are picked: the car image as GameSettings.IMAGE_SIZE_ANDROID, tiles and bonuses 4:3.
using UnityEngine;

public static class Scenes
{
	public static void Build(string scene)
	{
		GameObject gui = new GameObject("GUI");
		gui.AddComponent<GUIManager>();
		switch (scene)
		{
			case "SplashScreenScene":
				AddGui<SplashScreenGui>(gui, true);
				break;
				
			case "MainMenuScene":
				MainMenuGui mainMenu = AddGui<MainMenuGui>(gui, true);
				AddGui<MainMenuText>(gui, false);
				mainMenu.playButton = Button("playButton", "LoadGameScene");
				mainMenu.resetButton = Button("resetButton", "ConfirmResetScene");
				new GameObject("adMob").AddComponent<AdMobForOneScene>();
				GameObject music = new GameObject("music");
				AudioSource source = music.AddComponent<AudioSource>();
				source.Play();
				music.AddComponent<SingletonMusic>().MyAudioSource = source;
				break;
				
			case "ConfirmResetScene":
				ConfirmResetGui confirm = AddGui<ConfirmResetGui>(gui, true);
				AddGui<ConfirmResetText>(gui, false);
				confirm.textArea = Quad("textArea", 600, 200);
				confirm.yesButton = Button("yesButton", "");
				confirm.yesButton.gameObject.AddComponent<ConfirmResetButton>();
				confirm.noButton = Button("noButton", "MainMenuScene");
				break;
				
			case "LoadGameScene":
				AddGui<LoadGameGui>(gui, true);
				AddGui<LoadGameText>(gui, false);
				break;
				
			case "GameScene":
				BuildGameScene(gui);
				break;
				
			case "EarnedAchievementsScene":
				EarnedAchievementsGui earned = AddGui<EarnedAchievementsGui>(gui, true);
				AddGui<EarnedAchievementsText>(gui, false);
				earned.menuButton = Button("menuButton", "MainMenuScene");
				earned.playButton = Button("playButton", "");
				earned.playButton.gameObject.AddComponent<ContinueFromEarnedAchievementsButton>();
				earned.deco1 = Quad("deco1", 640, 400);
				earned.rewrdIcons = new GUIQuadObj[3];
				for (int i = 0; i < 3; i++)
				{
					earned.rewrdIcons[i] = Quad("rewrdIcon" + i, 128, 128);
				}
				break;
				
			case "LevelCompleteScene":
				LevelCompleteGui levelComplete = AddGui<LevelCompleteGui>(gui, true);
				levelComplete.txt = AddGui<LevelCompleteText>(gui, false);
				levelComplete.levelComplete = Quad("levelComplete", 600, 80);
				levelComplete.score = Quad("score", 400, 80);
				levelComplete.menuButton = Button("menuButton", "MainMenuScene");
				levelComplete.continueButton = Button("continueButton", "");
				levelComplete.continueButton.gameObject.AddComponent<LevelCompleteContinueButton>();
				levelComplete.facebookButton = Button("facebookButton", "");
				levelComplete.facebookButton.gameObject.AddComponent<PostScoreToFbButton>();
				levelComplete.rewardIcon = Quad("rewardIcon", 128, 128);
				break;
				
			case "GameCompleteScene":
				GameCompleteGui gameComplete = AddGui<GameCompleteGui>(gui, true);
				AddGui<GameCompleteText>(gui, false);
				gameComplete.deco1 = Quad("deco1", 640, 400);
				gameComplete.levelComplete = Quad("levelComplete", 600, 80);
				gameComplete.score = Quad("score", 400, 80);
				gameComplete.menuButton = Button("menuButton", "MainMenuScene");
				gameComplete.facebookButton = Button("facebookButton", "");
				gameComplete.facebookButton.gameObject.AddComponent<PostScoreToFbButton>();
				gameComplete.facebookIcon = Quad("facebookIcon", 64, 64);
				break;
				
			case "RateMeScene":
				RateMeGui rateMe = AddGui<RateMeGui>(gui, true);
				AddGui<RateMeText>(gui, false);
				rateMe.menuButton = Button("menuButton", "");
				rateMe.menuButton.gameObject.AddComponent<RateMeButton>();
				rateMe.playButton = Button("playButton", "LoadGameScene");
				rateMe.deco1 = Quad("deco1", 640, 400);
				break;
		}
	}
	
	private static void BuildGameScene(GameObject gui)
	{
		GameGui game = AddGui<GameGui>(gui, true);
		AddGui<GameText>(gui, false);
		game.answerButtons = new GUIQuadObj[4];
		for (int i = 0; i < 4; i++)
		{
			game.answerButtons[i] = Button("answerButton" + i, "");
			game.answerButtons[i].GetComponent<GuiManagerButtonTap>().coordinatesDisabled = new Vector2(0, 160);
			AnswerButton answer = game.answerButtons[i].gameObject.AddComponent<AnswerButton>();
			answer.answerID = i;
			answer.gui = game;
		}
		game.backButton = Button("backButton", "MainMenuScene");
		game.backButton.mWidth = 160;
		game.backButton.mHeight = 64;
		game.audioButton = Button("audioButton", "");
		game.audioButton.mWidth = 64;
		game.audioButton.mHeight = 64;
		SoundButton sound = game.audioButton.gameObject.AddComponent<SoundButton>();
		sound.myQuadObj = game.audioButton;
		sound.coordinatesSoundOn = new Vector2(0, 64);
		sound.coordinatesSoundOff = new Vector2(64, 64);
		game.continueButton = Button("continueButton", "");
		game.continueButton.gameObject.AddComponent<ContinueButton>();
		game.score = Quad("score", 200, 60);
		game.carImage = Quad("carImage", 520, 390);
		game.carShadow = Quad("carShadow", 520, 520);
		game.tutorialBoxGlow = Quad("tutorialBoxGlow", 160, 120);
		game.tutorialBoxArrow = Quad("tutorialBoxArrow", 64, 64);
		game.tutorialButtonArrow = Quad("tutorialButtonArrow", 64, 64);
		game.tutorialButtonGlow = new GUIQuadObj[4];
		for (int i = 0; i < 4; i++)
		{
			game.tutorialButtonGlow[i] = Quad("tutorialButtonGlow" + i, 300, 80);
		}
		game.penalty = Quad("penalty", 256, 256);
		game.carImageMaterial = new Material();
		game.defaultTexture = new Texture2D(520, 390);
		for (int i = 0; i < 36; i++)
		{
			GUIQuadObj tile = Quad("tile" + i, 160, 120);
			tile.gameObject.tag = "Tile-3x3";
			tile.gameObject.AddComponent<TileButton>();
		}
		for (int i = 0; i < 36; i++)
		{
			Quad("bonus" + i, 160, 120).gameObject.tag = "Bonus";
		}
	}
	
	private static T AddGui<T>(GameObject gui, bool withBackground) where T : BaseGui, new()
	{
		T component = gui.AddComponent<T>();
		component.fonts050 = new Font[] { new Font(), new Font() };
		component.fonts075 = new Font[] { new Font(), new Font() };
		component.fonts100 = new Font[] { new Font(), new Font() };
		if (withBackground)
		{
			component.background = Quad("background", 480, 320);
		}
		return component;
	}
	
	private static GUIQuadObj Quad(string name, int width, int height)
	{
		GUIQuadObj quad = new GameObject(name).AddComponent<GUIQuadObj>();
		quad.mWidth = width;
		quad.mHeight = height;
		return quad;
	}
	
	/// <summary>
	/// A kit button: a quad with GuiManagerButtonTap, which loads sceneToLoad ("" for none).
	/// </summary>
	private static GUIQuadObj Button(string name, string sceneToLoad)
	{
		GUIQuadObj quad = Quad(name, 300, 80);
		quad.gameObject.AddComponent<GuiManagerButtonTap>().sceneToLoad = sceneToLoad;
		return quad;
	}
}
