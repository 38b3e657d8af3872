/*
 * Stores timestamps in PlayerPrefs as DateTime.ToBinary strings and reports times from
 * UnbiasedTime. SetTime saves the current unbiased time under "tkey". GetTime and GetSeconds read
 * that value back, falling back to the current time when nothing is stored. GetSecondsNow minus
 * GetSeconds therefore approximates the seconds since the last SetTime.
 */
using System;
using UnityEngine;

public class TimeManageScript : MonoBehaviour {
	
	DateTime simpleTimerEndTimestamp;
	DateTime unbiasedTimerEndTimestamp;


 	void Awake ()
	{
		simpleTimerEndTimestamp = ReadTimestamp(
	        "simpleTimer",
	        System.DateTime.Now.AddSeconds(60)
	    );
		unbiasedTimerEndTimestamp = ReadTimestamp(
		    "unbiasedTimer",
		    UnbiasedTime.Instance.Now().AddSeconds(60)
		);
	}
	
	/// <summary>
	/// A missing key reads as "0", which returns defaultValue; any other value is decoded with
	/// DateTime.FromBinary.
	/// </summary>
	DateTime ReadTimestamp(string key, DateTime defaultValue)
	{
	    long temp = Convert.ToInt64(PlayerPrefs.GetString(key, "0"));
	    return temp == 0 ? defaultValue : DateTime.FromBinary(temp);
	}

	void WriteTimestamp(string key, DateTime time)
	{
	    PlayerPrefs.SetString(key, time.ToBinary().ToString());
	}
 	public string GetTime()
	{
		DateTime timeBUFF = ReadTimestamp("tkey", UnbiasedTime.Instance.Now());
		return timeBUFF.ToString("yyyyMMddHHmmss");
	}
 	public long GetSeconds()
	{
		DateTime timeBUFF = ReadTimestamp("tkey", UnbiasedTime.Instance.Now());
		int mm = timeBUFF.Month;
		int dd = timeBUFF.Day;
		int hh = timeBUFF.Hour;
		int min = timeBUFF.Minute;
		int sec = timeBUFF.Second;
		// Counts every month as 30 days and ignores the year. For example, 3 March 10:00:05 gives
		// 3*2592000 + 3*86400 + 36000 + 5 = 8071205.
		return mm * (86400 * 30) + dd * 86400 + hh * 3600 + min * 60 + sec;
	}
 	public int DayGet()
	{
		// Uses the unbiased clock; DayGetBUFF below reads the device clock instead. In both, 0 is
		// Sunday and 6 is Saturday.
		return (int)UnbiasedTime.Instance.Now().DayOfWeek;
	}
 	public int DayGetBUFF()
	{
		return (int)DateTime.Now.DayOfWeek;
	}
 	public long GetSecondsNow()
	{
		System.DateTime unbiasedTime = UnbiasedTime.Instance.Now();
		int mm = unbiasedTime.Month;
		int dd = unbiasedTime.Day;
		int hh = unbiasedTime.Hour;
		int min = unbiasedTime.Minute;
		int sec = unbiasedTime.Second;
		return mm * (86400 * 30) + dd * 86400 + hh * 3600 + min * 60 + sec;
	}
 	public string GetTimeNOW()
	{
		return UnbiasedTime.Instance.Now().ToString("yyyyMMddHHmmss");
	}
	public void SetTime()
	{
		WriteTimestamp("tkey", UnbiasedTime.Instance.Now());
	}
}
