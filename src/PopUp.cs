using UnityEngine;

/// <summary>
/// Result popup that shows the title, score and art for the value in GameManager.resultGame.
/// </summary>
public class PopUp : MonoBehaviour {

	public tk2dSprite title;
	public tk2dTextMesh scoreText;
	public tk2dSprite clockSprite;
	public tk2dSprite characterSprite;

	public GameObject theft;

	// Use this for initialization
	void Start () {
		AdMobAndroid.destroyBanner();
		

		setPopUp ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void setPopUp()
	{
		// Any other value leaves the prefab unchanged apart from the banner removal.
		if(GameManager.resultGame == GameManager.GAMEOVER_TIMEUP)
		{
			title.SetSprite("time-up");
			scoreText.text = "" + GameManager.score;
			characterSprite.renderer.enabled = false;
			clockSprite.renderer.enabled = true;
		}else if(GameManager.resultGame == GameManager.GAMEOVER_FARMER)
		{
			title.SetSprite("game-over");
			scoreText.text = "" + GameManager.score;
			// The farmer and cop branches never re-enable the character renderer, so they count on it
			// being enabled in the prefab.
			characterSprite.SetSprite("famer");
			clockSprite.renderer.enabled = false;
		}else if(GameManager.resultGame == GameManager.GAMEOVER_COP)
		{
			title.SetSprite("game-over");
			scoreText.text = "" + GameManager.score;
			characterSprite.SetSprite("police");
			clockSprite.renderer.enabled = false;
		}
	}

}
