using UnityEngine;

/// <summary>
/// Plays the game scene's sound effects on one AudioSource; silent while the sound option is off.
/// </summary>
public class AudioManager : MonoBehaviour {

	public AudioSource audio;
	public AudioClip beginGame;
	public AudioClip clockTick;
	public AudioClip clockTock;
	public AudioClip gameOver;
	public AudioClip gameWin;
	public AudioClip melonFail;
	public AudioClip melonScore;
	public AudioClip melonWall;
	public AudioClip moveMelon;

	public void BeginGame() { play(beginGame); }
	public void ClockTick() { play(clockTick); }
	public void ClockTock() { play(clockTock); }
	public void GameOver() { play(gameOver); }
	public void GameWin() { play(gameWin); }
	public void MelonFail() { play(melonFail); }
	public void MelonScore() { play(melonScore); }
	public void MelonWall() { play(melonWall); }
	public void MoveMelon() { play(moveMelon); }

	void play(AudioClip clip)
	{
		// An activeSound value of 1 means the sound option is off.
		if(HomeManager.activeSound != 1)
		{
			audio.PlayOneShot(clip);
		}
	}
}
