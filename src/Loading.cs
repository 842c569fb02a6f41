/*
 * Shows a loading screen. Start forces a 1280x800 full-screen resolution, shifts mainObj sideways
 * for four screen widths and starts a coroutine that fills the progress bar and then loads scene
 * 2. One button handler opens a store page. Another plays a coming-soon slide on its button, and a
 * flag stops that slide from overlapping itself.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	public tk2dUIProgressBar loadingBar;
	public GameObject mainObj;
	public GameObject comingSoon;
	public Transform btnBankTheft;
	public Transform btnGoldTheft;
	
	bool isShowBankTheft = false;
	bool isShowGoldTheft = false;

	// Use this for initialization
	void Start () {
		Debug.Log("w :" + Screen.width); 
		Screen.SetResolution(1280, 800, true); 

		// Only x changes; y and z are copied from this object's own transform. Any width other
		// than 854, 1024, 800 or 600 leaves mainObj where the scene placed it.
		if(Screen.width == 854)
		{
			mainObj.transform.localPosition = new Vector3(433.54f, transform.localPosition.y, transform.localPosition.z);
		}else if(Screen.width == 1024)
		{
			mainObj.transform.localPosition = new Vector3(415, transform.localPosition.y, transform.localPosition.z);
		}else if(Screen.width == 800)
		{
			mainObj.transform.localPosition = new Vector3(413.73f, transform.localPosition.y, transform.localPosition.z);
		}else if(Screen.width == 600)
		{
			mainObj.transform.localPosition = new Vector3(550, transform.localPosition.y, transform.localPosition.z);
		}
		StartCoroutine (loading());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator loading()
	{
		int i = 0;
		// The loop runs 100 steps of 0.1 s, about ten seconds in all. The bar reaches 0.99 at i =
		// 99, and scene 2 loads right after, so a value of 1.0 is never set.
		while( i < 100)
		{
			loadingBar.Value = (i / 100f);
			yield return new WaitForSeconds(0.1f);
			i++;
		}

		Application.LoadLevel (2);
	}

	void CSBankTheft()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=zalnenex.game.banktheft");
	}

	IEnumerator CSBankTheftAnim()
	{
		GameObject cs = Instantiate (comingSoon) as GameObject;
		cs.transform.parent = btnBankTheft.transform;
		cs.transform.localPosition = new Vector3(0, 0, -2);
		iTween.MoveFrom (cs, iTween.Hash ("x", -50, "islocal", true, "time", 1));
		
		yield return new WaitForSeconds (1);
		
		iTween.MoveTo (cs, iTween.Hash ("x", -50, "islocal", true, "time", 1));
		
		yield return new WaitForSeconds (1);
		Destroy (cs);	
		isShowBankTheft = false;
	}

	void CSGoldTheft()
	{
		// A tap while the slide is still running is ignored. CSGoldTheftAnim clears the flag after
		// about 3.5 s, once it has destroyed the copy.
		if(!isShowGoldTheft)
		{
			isShowGoldTheft = true;
			StartCoroutine(CSGoldTheftAnim());
		}
	}
	
	IEnumerator CSGoldTheftAnim()
	{
		GameObject cs = Instantiate (comingSoon) as GameObject;
		cs.transform.parent = btnGoldTheft.transform;
		cs.transform.localPosition = new Vector3(0, 0, -2);
		// MoveFrom slides the copy in from local x = -50 to its placed x = 0 over 1 s. MoveTo then
		// sends it back to -50 over 2.5 s.
		iTween.MoveFrom (cs, iTween.Hash ("x", -50, "islocal", true, "time", 1));
		
		yield return new WaitForSeconds (1);
		
		iTween.MoveTo (cs, iTween.Hash ("x", -50, "islocal", true, "time", 2.5));
		
		yield return new WaitForSeconds (2.5f);
		Destroy (cs);	
		isShowGoldTheft = false;
	}
}
