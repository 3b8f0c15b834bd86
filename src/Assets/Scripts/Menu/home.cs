/*
 * Home button: plays a click on press, then on release restores normal time scale, in case the
 * game was paused, and loads the "Menu" scene.
 */
using UnityEngine;

[System.Serializable]
public class home : MonoBehaviour
{
	public GUITexture homeButton;
	public Texture2D[] home_tex;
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
		homeButton.texture = home_tex[0];
		Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		homeButton.texture = home_tex[1];
	}
}
