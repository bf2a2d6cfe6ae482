/*
 * On Start, sets totalMagic from the saved "levelName1" string, with "1" through "10" each mapped
 * to a fixed count (for example "6" gives 3 and "3" gives 0), then sets flag true.
 */
using UnityEngine;

public class countOfMagic : MonoBehaviour {

	public int totalMagic;
	public bool flag;
	// Use this for initialization
	void Start () {
	
		// Any other value leaves totalMagic at its Inspector value.
		if(PlayerPrefs.GetString("levelName1")=="1")
		{totalMagic = 1;}

		if(PlayerPrefs.GetString("levelName1")=="2")
		{totalMagic = 2;}
		
		if(PlayerPrefs.GetString("levelName1")=="3")
		{totalMagic = 0;}
		
		if(PlayerPrefs.GetString("levelName1")=="4")
		{totalMagic = 2;}
		
		if(PlayerPrefs.GetString("levelName1")=="5")
		{totalMagic = 2;}
		
		if(PlayerPrefs.GetString("levelName1")=="6")
		{totalMagic = 3;}

		if(PlayerPrefs.GetString("levelName1")=="7")
		{totalMagic = 1;}
		
		if(PlayerPrefs.GetString("levelName1")=="8")
		{totalMagic = 2;}
		
		if(PlayerPrefs.GetString("levelName1")=="9")
		{totalMagic = 2;}
		
		if(PlayerPrefs.GetString("levelName1")=="10")
		{totalMagic = 2;}
		

		flag = true;
	}
	
	
	// Update is called once per frame
	void Update () {
	

	
	}
}
