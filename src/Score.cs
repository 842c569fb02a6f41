using UnityEngine;
using System.Collections;

/// <summary>
/// The points won, shown at the window the melon went through; the object goes away after a second.
/// </summary>
public class Score : MonoBehaviour {

	public tk2dTextMesh scoreText;

	// Window1 to Window4, where the melon breaks in each.
	Vector3[] windowPos = {
		new Vector3(-18.24f, 0.99f, -3f),
		new Vector3(-18.24f, 11.43f, -3f),
		new Vector3(16.63f, 12.19f, -3f),
		new Vector3(16.63f, 0.35f, -3f)
	};

	public void setPosition(int window, int point)
	{
		transform.localPosition = windowPos[window - 1];
		scoreText.text = "+" + point;
		scoreText.Commit();
		StartCoroutine(hide());
	}

	IEnumerator hide()
	{
		yield return new WaitForSeconds(1f);
		Destroy(gameObject);
	}
}
