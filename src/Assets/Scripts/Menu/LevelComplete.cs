/*
 * Runs when a level scene loads: stores the highest level reached for the current world in
 * PlayerPrefs, and finishing level 10 or above in world 1 or 2 raises the saved "world" unlock.
 */
using UnityEngine;

[System.Serializable]
public class LevelComplete : MonoBehaviour
{
	public int worldNum;
	public string world;
	public string levelName;
	public int level;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		worldNum = WorldUnlock.num;
		levelName = Application.loadedLevelName;
		// Drops the two-character world prefix, e.g. scene "w110" yields 10.
		level = int.Parse(levelName.Substring(2));
		if (WorldUnlock.num == 1)
			world = "w1";
		else 
			if (WorldUnlock.num == 2)
			world = "w2";
		else 
			if (WorldUnlock.num == 3)
			world = "w3";
		PlayerPrefs.SetInt(world, Mathf.Max(level, PlayerPrefs.GetInt(world)));
		
		if (level >= 10 && world == "w1")
			PlayerPrefs.SetInt("world", Mathf.Max(1, PlayerPrefs.GetInt("world")));
		else 
			if (level >= 10 && world == "w2") {
				print("levelnum" + levelName.Substring(2));
				PlayerPrefs.SetInt("world", Mathf.Max(2, PlayerPrefs.GetInt("world")));
			}
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
	}
}
