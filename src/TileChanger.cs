/*
 * Reskins a set of sprite renderers with random tiles from the colour group chosen by PlaceTiles,
 * and records that colour so score bursts can match it.
 */
using UnityEngine;

public class TileChanger : MonoBehaviour {
    public enum TileColors {
        HOT_PINK, VIOLET, LIGHT_YELLOW,
        PINK, GREEN, GOLD,
        SKY_BLUE
    }

    [System.Serializable]
    public struct ColorTiles {
        public TileColors color;

        public Sprite[] colorTiles;
    }

    [Header ( "Platform and mid air block tiles!" )]
    public SpriteRenderer[] placedTiles;

    public ColorTiles[] tiles;

    [HideInInspector]
    public TileColors currentColor;

    public void PlaceTiles ( TileColors tileColor = TileColors.HOT_PINK ) {
        
        Sprite[] currentTilesToBePlaced = new Sprite[4];

        // If several groups share the colour the last one wins; if none does, the empty four-slot
        // fallback leaves every renderer's sprite null.
        for ( int i = 0; i < tiles.Length; i++ ) {
            if ( tiles[i].color == tileColor ) {
                currentTilesToBePlaced = tiles[i].colorTiles;
            }
        }

        for ( int i = 0; i < placedTiles.Length; i++ ) {
            placedTiles [ i ].sprite = currentTilesToBePlaced [ Random.Range ( 0, currentTilesToBePlaced.Length ) ];
        }

        currentColor = tileColor;
    }
}
