/*
 * Handles a coin's pickup and reset. Pickup plays a sound, adds 10 coins through the game
 * manager's event, plays particles and hides the coin by disabling its collider and sprite.
 * resetCoin turns them back on.
 */
using UnityEngine;

public class CoinDisableSelf : MonoBehaviour
{
    public ParticleSystem _PS;
    public Collider _CL;
    public SpriteRenderer _SR;

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "DeathTrigger")
        {
            this.gameObject.SetActive(false);
            Debug.Log("Disable Coin due to Block overlapping");
        }
    }

    public void coinPickedUp()
    {
        Audio.instance.playName("coin_grab");
        GameManager.instance.eventAddCoins.Invoke(10);
        _PS.Play();
        _CL.enabled = false;
        _SR.enabled = false;
    }

    public void resetCoin()
    {
        _PS.Stop();
        _CL.enabled = true;
        _SR.enabled = true;
    }
}
