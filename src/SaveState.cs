/*
 * Plain data holder for the player's progress: coins, counters, potion stocks, best distances per
 * map, map unlock flags and quest states. SaveManager keeps one as SaveData and builds a fresh one
 * when PlayerPrefs has no "save" key. It stores it with Helper.Serialize as a string under that
 * key.
 */
using UnityEngine;

//This class keeps track about the game data we want to save.
public class SaveState
{
    /// <summary>
    /// A new instance starts with 123 here, while every other field starts at zero or false.
    /// </summary>
    public int gold = 123;

    public int TotalCoin;
    public int HowMuchSession;
    public int Amount_SpinToken;
    public int LaserFired;
    public int RocketFired;
    public int PotionAmount_Health;
    public int PotionAmount_Shield;
    public int PotionAmount_Dash;

    // Best distance on each map, in whole meters.
    public int RecordMeter_fiji;
    public int RecordMeter_tonga;
    public int RecordMeter_java;
    public int RecordMeter_eastAsia;
    public int RecordMeter_europe;
    public int RecordMeter_middleEast;
    public int RecordMeter_nauru;

    /// <summary>
    /// Fiji has a record field but no unlock flag, unlike the other six maps.
    /// </summary>
    public bool Unlocked_tonga;
    public bool Unlocked_java;
    public bool Unlocked_eastAsia;
    public bool Unlocked_europe;
    public bool Unlocked_middleEast;
    public bool Unlocked_nauru;

    public bool returningPlayer;

    /// <summary>
    /// Each of the sixteen quests has a CanBeClaimed and a Claimed flag, and both are false in a
    /// new instance.
    /// </summary>
    public bool Quest1CanBeClaimed;
    public bool Quest1Claimed;
    public bool Quest2CanBeClaimed;
    public bool Quest2Claimed;
    public bool Quest3CanBeClaimed;
    public bool Quest3Claimed;
    public bool Quest4CanBeClaimed;
    public bool Quest4Claimed;
    public bool Quest5CanBeClaimed;
    public bool Quest5Claimed;
    public bool Quest6CanBeClaimed;
    public bool Quest6Claimed;
    public bool Quest7CanBeClaimed;
    public bool Quest7Claimed;
    public bool Quest8CanBeClaimed;
    public bool Quest8Claimed;
    public bool Quest9CanBeClaimed;
    public bool Quest9Claimed;
    public bool Quest10CanBeClaimed;
    public bool Quest10Claimed;
    public bool Quest11CanBeClaimed;
    public bool Quest11Claimed;
    public bool Quest12CanBeClaimed;
    public bool Quest12Claimed;
    public bool Quest13CanBeClaimed;
    public bool Quest13Claimed;
    public bool Quest14CanBeClaimed;
    public bool Quest14Claimed;
    public bool Quest15CanBeClaimed;
    public bool Quest15Claimed;
    public bool Quest16CanBeClaimed;
    public bool Quest16Claimed;
}
