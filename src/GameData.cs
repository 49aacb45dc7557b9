/*
 * Stores level progress in PlayerPrefs: a flag for each finished level, the highest finished level
 * and a running count of finishes. Flag keys are the FINISH_LEVEL prefix with the level id
 * appended. The static helpers pass straight through to PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class GameData : MonoBehaviour
{
	[NonSerialized]
	public static string FINISH_LEVEL = "FinLev";
	[NonSerialized]
	public static string CUR_MAX_LEVEL = "CurMaxLev";
	[NonSerialized]
	public static string FIN_LEV_COUNT = "FinLevCount";
	
	public GameData()
	{
	}
	
	public static void SaveInt(string key, int val)
	{
		PlayerPrefs.SetInt(key, val);
	}
	
	public static int LoadInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
	
	public static void SaveString(string key, string val)
	{
		PlayerPrefs.SetString(key, val);
	}
	
	public static string LoadString(string key)
	{
		return PlayerPrefs.GetString(key);
	}
	
	public static void DelKey(string key)
	{
		PlayerPrefs.DeleteKey(key);
	}
	
	public static bool IsKey(string key)
	{
		return PlayerPrefs.HasKey(key);
	}
	
	public static bool IsLevelFinished(int levID)
	{
		// For example, level 3 checks key "FinLev3"; only the key's presence matters, not its
		// stored value.
		return IsKey(FINISH_LEVEL + levID);
	}
	
	public static int GetCurHighestFinishedLevel()
	{
		if (!IsKey(CUR_MAX_LEVEL))
		{
			// A missing key reads as 0, so a new player has finished nothing.
			return 0;
		}
		
		return LoadInt(CUR_MAX_LEVEL);
	}
	
	public static void SaveFinishLevel(int levID)
	{
		SaveInt(FINISH_LEVEL + levID, 1);
	}
	
	/// <summary>
	/// Each call adds one, even when the same level is finished again; the first call creates the
	/// key with 1.
	/// </summary>
	public static void CountFinishLevel()
	{
		int count;
		
		if (IsKey(FIN_LEV_COUNT))
		{
			count = LoadInt(FIN_LEV_COUNT);
			count++;
			SaveInt(FIN_LEV_COUNT, count);
		}
		else
		{
			SaveInt(FIN_LEV_COUNT, 1);
		}
	}
	
	public static void SaveCurHighestFinishedLevel(int curMaxLevID)
	{
		SaveInt(CUR_MAX_LEVEL, curMaxLevID);
	}
	
	public static int GetCountFinishedLevel()
	{
		if (!IsKey(FIN_LEV_COUNT))
		{
			return 0;
		}
		
		return LoadInt(FIN_LEV_COUNT);
	}
}
