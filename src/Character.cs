using UnityEngine;

/// <summary>
/// A character the player can be; MonsterCharacter holds its sprites.
/// </summary>
public class Character : ScriptableObject
{
}
