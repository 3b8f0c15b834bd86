using UnityEngine;

/// <summary>
/// Button that advances to another scene.
/// </summary>
[System.Serializable]
public class Next : MonoBehaviour
{
	public GUITexture next;
	public Texture2D[] next_tex;
	public AudioClip click;
	public int levelnum;
	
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
		next.texture = next_tex[0];
		// levelnum is a build index, not a scene name, and is set per scene in the inspector.
		Application.LoadLevel(levelnum);
	}

	public virtual void  OnMouseDown ()
	{
		audio.PlayOneShot (click);
		next.texture = next_tex[1];
	}
}
