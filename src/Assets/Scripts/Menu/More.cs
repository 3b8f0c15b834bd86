/*
 * Menu button that plays a click and shows its pressed texture on mouse down, then restores the
 * normal texture and opens an external web page on release.
 */
using UnityEngine;

[System.Serializable]
public class More : MonoBehaviour
{
	public GUITexture more;
	public Texture2D[] more_tex;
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
		more.texture = more_tex[0];
		Application.OpenURL("https://play.google.com/store/search?q=sollanix&c=apps");
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		more.texture = more_tex[1];
	}
}
