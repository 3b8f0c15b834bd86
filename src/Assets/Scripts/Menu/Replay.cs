/*
 * Replay button that plays a click and shows its pressed texture on press, then on release reloads
 * the current scene.
 */
using UnityEngine;

[System.Serializable]
public class Replay : MonoBehaviour
{
	public GUITexture replay;
	public Texture2D[] replay_tex;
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
		replay.texture = replay_tex[0];
		// Undoes the pause button's zero time scale so the reloaded scene runs.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		replay.texture = replay_tex[1];
	}
}
