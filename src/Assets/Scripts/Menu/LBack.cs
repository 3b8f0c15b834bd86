using UnityEngine;

/// <summary>
/// Back button to world selection. wback_tex index 0 is released, index 1 is pressed.
/// </summary>
[System.Serializable]
public class LBack : MonoBehaviour
{
	public GUITexture wback;
	public Texture2D[] wback_tex;
	public AudioClip click;

	// Use this for initialization
	public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
	}

	public virtual void  OnMouseUp ()
	{
		wback.texture = wback_tex[0];
		Application.LoadLevel("WorldSelection");
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		wback.texture = wback_tex[1];
	}
}
