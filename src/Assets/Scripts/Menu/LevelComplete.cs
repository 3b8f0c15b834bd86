using UnityEngine;

[System.Serializable]
public class LevelComplete : MonoBehaviour
{
	public int num2;
	public string str;
	public string levelnum;
	public int lnum;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		num2 = WorldUnlock.num;
		levelnum = Application.loadedLevelName;
		lnum = int.Parse(levelnum.Substring(2));
		if (WorldUnlock.num == 1)
			str = "w1";
		else 
			if (WorldUnlock.num == 2)
			str = "w2";
		else 
			if (WorldUnlock.num == 3)
			str = "w3";
		PlayerPrefs.SetInt(str, Mathf.Max(lnum, PlayerPrefs.GetInt(str)));
		
		if (lnum >= 10 && str == "w1")
			PlayerPrefs.SetInt("world", Mathf.Max(1, PlayerPrefs.GetInt("world")));
		else 
			if (lnum >= 10 && str == "w2") {
				print("levelnum" + levelnum.Substring(2));
				PlayerPrefs.SetInt("world", Mathf.Max(2, PlayerPrefs.GetInt("world")));
			}
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
	}
}
