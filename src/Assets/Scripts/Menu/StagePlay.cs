/*
 * Play button on the stage screen: plays a click and shows the pressed texture on press, loads
 * "LevelSelection" on release, and returns to "Menu" on Escape.
 */
using UnityEngine;

[System.Serializable]
public class StagePlay : MonoBehaviour
{
	public GUITexture play;
	public Texture2D[] play_tex;
	public AudioClip click;
	
	// Use this for initialization
	public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("Menu");
	}

	public virtual void  OnMouseUp ()
	{
		play.texture = play_tex[0];
		Application.LoadLevel("LevelSelection");
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		play.texture = play_tex[1];
	}
}
