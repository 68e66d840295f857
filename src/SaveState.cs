using UnityEngine;

//This class keeps track about the game data we want to save.
public class SaveState
{
    /// <summary>
    /// A fresh SaveState starts with this much gold.
    /// </summary>
    public int gold = 123;
}
