/*
 * Shows a medal sprite on a SpriteRenderer: Start clears it, and Show picks the bronze, silver or
 * gold sprite, or clears it for NONE, the default.
 */
using UnityEngine;

public class ShowMedal : MonoBehaviour {

    public enum Medals {
        BRONZE,
        SILVER,
        GOLD,
        NONE
    }

    public Sprite bronzeMedal;
    public Sprite silverMedal;
    public Sprite goldMedal;
    public SpriteRenderer _SR;
	// Use this for initialization
	void Start () {
        _SR.sprite = null;
	}
	
	public void Show (Medals medal = Medals.NONE) {
		if(medal == Medals.BRONZE) {
			_SR.sprite = bronzeMedal;
		} else if (medal == Medals.SILVER) {
			_SR.sprite = silverMedal;
		}else if (medal == Medals.GOLD) {
			_SR.sprite = goldMedal;
		}else if (medal == Medals.NONE) {
			_SR.sprite = null;
		}
	}
}
