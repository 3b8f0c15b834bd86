using UnityEngine;

/// <summary>
/// Credits button. credits_tex needs at least two entries: 0 is the released look, 1 the pressed
/// look.
/// </summary>
[System.Serializable]
public class Credits : MonoBehaviour
{
	public GUITexture credits;
	public Texture2D[] credits_tex;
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
		credits.texture = credits_tex[0];
		// OnMouseUp fires on any release after a press began here, even off the button.
		Application.LoadLevel("Credits");
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		credits.texture = credits_tex[1];
	}
}
