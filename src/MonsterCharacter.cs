/*
 * A character asset, creatable from the editor's asset menu, that adds pose sprites and collider
 * and particle object references.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu]
public class MonsterCharacter : Character
{
    public Sprite idleSprite;
    public Sprite deadSprite;
    public Sprite fallSprite;
    public Sprite jumpSprite;

    public GameObject collider;
    public GameObject particleSystem;
}
