// Stand-in for 2D Toolkit's sprite, text mesh and progress bar: each keeps what it would draw, and
// ToString tells it for the example's show.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;
	public Color color = new Color(1f, 1f, 1f, 1f);

	public void SetSprite(string sprite)
	{
		spriteName = sprite;
	}

	public override string ToString() => "sprite " + spriteName + " alpha " + color.a.ToString("0.##");
}

/// <summary>The mesh follows text at once, so Commit has nothing left to do.</summary>
public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";

	public void Commit()
	{
	}

	public override string ToString() => "text " + text;
}

public class tk2dUIProgressBar : MonoBehaviour
{
	public float Value { get; set; }

	public override string ToString() => "bar " + Value.ToString("0.##");
}
