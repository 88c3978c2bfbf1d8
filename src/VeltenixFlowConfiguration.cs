using UnityEngine;

/// <summary>
/// Settings the flow and the level share.
/// </summary>
[CreateAssetMenu]
public class VeltenixFlowConfiguration : ScriptableObject
{
    public enum StoreTarget { DEFAULT, FRENCH_PREMIUM }

    public StoreTarget storeTarget;

    [Header("Platform numbers that show a medal")]
    public int scoreForBronze = 10;
    public int scoreForSilver = 25;
    public int scoreForGold = 50;
}
