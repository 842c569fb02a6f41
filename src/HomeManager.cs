/*
 * Runs the home screen. Start shows the play panel and hides the mode panel, then reads the saved
 * music and sound flags from PlayerPrefs, mutes the audio source to match, sets both toggle
 * sprites and opens a banner ad. The button handlers switch which panels are active. The
 * difficulty handlers store a value in the static level field and then load scene 3. Static fields
 * keep their values across scene loads, so level, activeMusic and activeSound stay readable after
 * LoadLevel.
 */
using UnityEngine;

public class HomeManager : MonoBehaviour {
	
	public GameObject playGame;
	public GameObject modeGame;
	public GameObject optionGame;
	public GameObject helpGame;

	public static int activeSound;
	public static int activeMusic;
	public tk2dSprite musicSpr;
	public tk2dSprite soundSpr;
	public static int level;
	
	public AudioSource audio;
	// Use this for initialization
	void Start () {
		playGame.SetActive(true);
		modeGame.SetActive(false);
		// GetInt returns 0 for a missing key. On a first run both flags are therefore 0, which
		// this class treats as on: music is not muted and both sprites show sound-on.
		activeMusic = PlayerPrefs.GetInt("Music");
		activeSound = PlayerPrefs.GetInt("Sound");
		if(activeMusic == 1)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}

		setSpriteMusic ();
		setSpriteSound ();

		AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
		AdMobAndroid.createBanner(AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
	}
	
	void Update () {
		// Unity reports the Android back button as Escape, so back quits the app from this screen.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	


	//============================================
	//			HOME EVENT
	//============================================
	
	void Play()
	{
		playGame.SetActive(false);
		modeGame.SetActive(true);
		optionGame.SetActive (false);
		AdMobAndroid.destroyBanner();
	}

	void Option()
	{
		playGame.SetActive(false);
		modeGame.SetActive(false);
		optionGame.SetActive(true);
	}

	void Help()
	{
		playGame.SetActive(false);
		modeGame.SetActive(false);
		helpGame.SetActive(true);
	}

	void HelpClose()
	{
		playGame.SetActive(true);
		helpGame.SetActive(false);
	}
	
	//============================================
	//			MODE EVENT
	//============================================
	
	void GoToGameHard()
	{
		AdMobAndroid.destroyBanner();
		// The three difficulty handlers all load scene 3 and differ only in level: 2 here, 1 for
		// medium and 0 for easy.
		level = 2;
		Application.LoadLevel(3);

	}

	void GoToGameMedium()
	{
		AdMobAndroid.destroyBanner();
		level = 1;
		Application.LoadLevel(3);
	}

	void Back()
	{	
		AdMobAndroid.destroyBanner();
		Application.LoadLevel(2);
	}
	
	void GoToGameEasy()
	{
		AdMobAndroid.destroyBanner();
		level = 0;
		Application.LoadLevel(3);
	}

	//============================================
	//				OPTION
	//============================================
	void toggleMusic()
	{
		// A flag of 0 becomes 1 and any other value becomes 0. The same value is written to
		// PlayerPrefs, so it survives the scene reload at the end of this method.
		if(activeMusic == 0)
		{
			activeMusic = 1;
			PlayerPrefs.SetInt("Music", 1);
		}
		else
		{
			activeMusic = 0;
			PlayerPrefs.SetInt("Music", 0);
		}
		if(activeMusic == 1)
		{
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
		setSpriteMusic ();
		AdMobAndroid.destroyBanner();
		Application.LoadLevel(2);
	}

	void toggleSound()
	{
		if(activeSound == 0)
		{
			activeSound = 1;
			PlayerPrefs.SetInt("Sound", 1);
		}
		else
		{
			activeSound = 0;
			PlayerPrefs.SetInt("Sound", 0);
		}
		
		setSpriteSound ();
		AdMobAndroid.destroyBanner();
		Application.LoadLevel(2);
	}


	void setSpriteMusic()
	{
		// Only 0 and 1 change the sprite; any other value leaves it as it was.
		if(activeMusic == 0)
		{
			musicSpr.SetSprite("sound-on");
		}else if(activeMusic == 1)
		{
			musicSpr.SetSprite("sound-off");
		}
	}
	void setSpriteSound()
	{
		if(activeSound == 0)
		{
			soundSpr.SetSprite("sound-on");
		}else if(activeSound == 1)
		{
			soundSpr.SetSprite("sound-off");
		}
	}

}
