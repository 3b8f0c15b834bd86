/*
 * Shows world buttons unlocked up to the saved "world" value and, on pressing an unlocked one,
 * sets num and loads level selection.
 */
using UnityEngine;

[System.Serializable]
public class WorldUnlock : MonoBehaviour
{
	/// <summary>
	/// Static 1-based world index, kept across scene loads and read by LevelUnlock1 and
	/// LevelComplete.
	/// </summary>
	[System.NonSerialized]
	public static int num = 1;
	public GUITexture[] worldArray;
	public Texture2D[] worldArray_tex;
	public Texture2D[] locked;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		for (int i = 0; i < worldArray.Length; i++)
			if (i <= PlayerPrefs.GetInt("world")) {
				print("world=" + i);
				worldArray[i].texture = worldArray_tex[i];
			} else
				worldArray[i].texture = locked[i];
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		for (int i = 0; i < worldArray.Length; i++)
		
			if (Input.GetMouseButton(0) && worldArray[i].HitTest(Input.mousePosition)
			 && i <= PlayerPrefs.GetInt("world")) {
				num = i + 1;
				Application.LoadLevel("LevelSelection");
		}
	}
}
