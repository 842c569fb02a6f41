/*
 * Runs the in-game pause menu and score sharing. Pause freezes play by setting Time.timeScale to 0
 * and GameManager.GAME_STATE to paused, unless the game is over. Resume, quit and replay each set
 * the scale back to 1. The share and leaderboard handlers first check for a signed-in session;
 * without one, they set a GameManager flag and start sign-in instead of posting.
 */
using UnityEngine;
using System.Collections.Generic;

public class PauseGame : MonoBehaviour {

	public GameObject pauseObj;
	
	//==========================================
	//				FACEBOOK
	//==========================================

	void completionHandler(string error, object result)
	{
		if(error != null)
		{
			Debug.LogError(error);
		}else
		{
			Prime31.Utils.logObject(result);
		}
		
	}
	void Start () {
		pauseObj.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	//========================================
	//			UI
	//========================================
	
	void QuitGame()
	{
		// Time.timeScale is global and persists through LoadLevel, so it has to be reset here or
		// the next scene would start frozen.
		Time.timeScale = 1;
		Application.LoadLevel(2);
	}

	void ResumeGame()
	{
		pauseObj.SetActive(false);
		Time.timeScale = 1;
		GameManager.GAME_STATE = GameManager.GAME_PLAYING;
	}

	void PlayAgain()
	{
		Time.timeScale = 1;
		Application.LoadLevel(3);
	}

	void Pause()
	{
		// During game over nothing happens: the menu stays hidden, the state is unchanged and time
		// is not frozen.
		if(GameManager.GAME_STATE != GameManager.GAME_OVER)
		{
			pauseObj.SetActive(true);
			GameManager.GAME_STATE = GameManager.GAME_PAUSE;
			Time.timeScale = 0;
		}
	}

	void PostScore()
	{
		if(!FacebookAndroid.isSessionValid())
		{
			// This call only sets the flag and starts login; nothing is posted on this path.
			GameManager.isShareAfterLoginFB = true;
			FacebookAndroid.login();
		}else
		{
			var dict = new Dictionary<string, object>();
			dict.Add("link","https://play.google.com/store/apps/details?id=zalnenex.game.theftmemols");
			dict.Add("name","Melon Theft");
			dict.Add("picture","http://i758.photobucket.com/albums/xx229/sampleuser/playstore-icon.png");
			dict.Add("caption", "");
			dict.Add("description", "OMG,I have passed: "+ GameManager.score +" in melontheft game");
			
			FacebookAndroid.showFacebookShareDialog(dict);
		}
	}

	void showLeaderBoard()
	{
		if(!PlayGameServices.isSignedIn())
		{
			GameManager.isLogin = true;
			PlayGameServices.authenticate();
			
		}else
		{
			PlayGameServices.submitScore("YOUR_LEADERBOARD_ID", GameManager.score);
		}
		
	}
}
