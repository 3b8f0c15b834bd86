using UnityEngine;

/// <summary>
/// Menu button with a press sound and texture swap.
/// </summary>
[System.Serializable]
public class Rate : MonoBehaviour
{
	public GUITexture rate;
	public Texture2D[] rate_tex;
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
		rate.texture = rate_tex[1];
		Application.Quit();
	}

	public virtual void  OnMouseDown ()
	{
		// audio is the AudioSource on this object, which must exist for the click to play.
		audio.PlayOneShot (click);
		rate.texture = rate_tex[0];
	}
}
