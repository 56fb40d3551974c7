using UnityEngine;
using UnityEngine.UI;

public class Constants : MonoBehaviour {

	public static int StageNo = 1;
	public static int LevelNo = 1;
	/// <summary>
	/// A missing key reads 0, so the first run stores and uses 1 for both stage and level. The level
	/// is kept under "MyLevel", which WholeGameManager sets up.
	/// </summary>
	public static void SetStageAndLevelNumber()
	{
		if (PlayerPrefs.GetInt ("StageNo") == 0) 
		{
			
			PlayerPrefs.SetInt ("StageNo", 1);
			Constants.StageNo = PlayerPrefs.GetInt ("StageNo");	
		} else
		{
			Constants.StageNo = PlayerPrefs.GetInt ("StageNo");	
		}
		if (PlayerPrefs.GetInt ("MyLevel") == 0) 
		{
			PlayerPrefs.SetInt ("MyLevel", 1);
			Constants.LevelNo = PlayerPrefs.GetInt ("MyLevel");
		} else
		{
			Constants.LevelNo = PlayerPrefs.GetInt ("MyLevel");
		}
	} 
	
}
