using UnityEngine;

/// <summary>
/// Pause button. It freezes time and shows the pause menu.
/// </summary>
[System.Serializable]
public class pauseButton : MonoBehaviour
{
	public GUITexture pause;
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

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		// Zero stops time-scaled movement until Resume, Replay or home sets it back to 1.
		Time.timeScale = 0;
		pauseMenu.active = true;
	}
}
