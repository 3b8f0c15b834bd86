/*
 * Resume button in the pause menu: plays a click on press, and on release restores normal time and
 * hides the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class Resume : MonoBehaviour
{
	public GUITexture resume;
	public Texture2D[] resume_tex;
	public GUITexture pauseMenu;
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
		resume.texture = resume_tex[0];
		// Undoes the pause freeze.
		Time.timeScale = 1;
		pauseMenu.active = false;
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		resume.texture = resume_tex[1];
	}
}
