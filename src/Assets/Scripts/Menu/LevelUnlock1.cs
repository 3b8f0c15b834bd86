/*
 * Shows the level buttons of the world in WorldUnlock.num, unlocked up to the saved "w<num>"
 * value, and loads the matching scene when an unlocked button is pressed.
 */
using UnityEngine;

[System.Serializable]
public class LevelUnlock1 : MonoBehaviour
{
	public GUITexture[] levelArray;
	public Texture2D[] levelArray_tex;
	public Texture2D locked;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		
		// Index i is unlocked while i <= the saved value, so a saved 3 unlocks the first four
		// buttons.
		for (int i = 0; i < levelArray.Length; i++)
			if (i <= PlayerPrefs.GetInt("w" + WorldUnlock.num))
				levelArray[i].texture = levelArray_tex[i];
			else
				levelArray[i].texture = locked;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		for (int i = 0; i < levelArray.Length; i++)
		
			if (Input.GetMouseButton(0) && levelArray[i].HitTest(Input.mousePosition)
			 && i <= PlayerPrefs.GetInt("w" + WorldUnlock.num)) {
				var world = "";
				if (WorldUnlock.num == 1)
					world = "w1";
				else 
					if (WorldUnlock.num == 2)
					world = "w2";
				else 
					if (WorldUnlock.num == 3)
					world = "w3";
				Application.LoadLevel(world + (i + 1));
			}
	}
}
