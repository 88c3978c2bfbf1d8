using System;
using UnityEngine;

/// <summary>
/// Best scores kept in PlayerPrefs. Today's best counts only on the day it was made.
/// </summary>
public class SaveGameSystem : MonoBehaviour
{
    public static SaveGameSystem instance;

    const string highScoreKey = "HighScore", dailyHighScoreKey = "DailyHighScore", dailyDateKey = "DailyHighScoreDate";

    void Awake()
    {
        instance = this;
    }

    public int getHighScore()
    {
        return PlayerPrefs.GetInt(highScoreKey);
    }

    public int getDailyHighScore()
    {
        return PlayerPrefs.GetString(dailyDateKey) == today() ? PlayerPrefs.GetInt(dailyHighScoreKey) : 0;
    }

    /// <summary>
    /// Called when a run ends: each best is raised where the score is higher.
    /// </summary>
    public void saveScore(int score)
    {
        if (score > getHighScore())
        {
            PlayerPrefs.SetInt(highScoreKey, score);
        }
        if (score > getDailyHighScore())
        {
            PlayerPrefs.SetInt(dailyHighScoreKey, score);
            PlayerPrefs.SetString(dailyDateKey, today());
        }
    }

    static string today()
    {
        return DateTime.Now.ToString("yyyy-MM-dd");
    }
}
