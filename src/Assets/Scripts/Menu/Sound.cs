/*
 * Mute toggle that flips AudioListener.pause on each press and shows sound_tex[0] or sound_tex[1]
 * to match.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{
	public GUITexture sound;
	public Texture2D[] sound_tex;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		if (AudioListener.pause)
			sound.texture = sound_tex[1];
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}

	public virtual void  OnMouseDown ()
	{
		// State comes from the texture's asset name; other names make a press do nothing.
		if (sound.texture.name == "SPEAKER") {
			AudioListener.pause = true;
			sound.texture = sound_tex[1];
		} else
			if (sound.texture.name == "MUTE") {
			AudioListener.pause = false;
			sound.texture = sound_tex[0];
		}
	}
}
