using System.Collections;
using UnityEngine;
using VeltenixFlowSupport;

/// <summary>
/// Runs the game through its implementation: keeps the run's score and the coins, has the best
/// scores saved when a run ends, and offers the screen's buttons.
/// </summary>
public class VeltenixFlow : MonoBehaviour
{
    public static VeltenixFlow instance;

    public VeltenixFlowConfiguration configuration;
    public VeltenixFlowImplementation implementation;
    public Character[] characters;
    public int currentCharacter;

    private int score;
    private int coins;

    void Awake()
    {
        instance = this;
    }

    // Every Awake has run, so the implementation's events exist.
    void Start()
    {
        implementation.eventAddScore.AddListener(addScore);
        implementation.eventAddCoins.AddListener(addCoins);
        implementation.eventFinish.AddListener(finish);
        implementation.eventResetReady.AddListener(resetReady);
        StartCoroutine(resetWhenStarted());
    }

    // Waits a frame, so every other Start, the level's layout among them, has run.
    IEnumerator resetWhenStarted()
    {
        yield return null;
        replay();
    }

    public int getScore()
    {
        return score;
    }

    public int getCoins()
    {
        return coins;
    }

    public Character getCurrentCharacter()
    {
        return characters[currentCharacter];
    }

    public void play()
    {
        implementation.play();
    }

    public void replay()
    {
        implementation.reset(getCurrentCharacter());
    }

    public void revive()
    {
        implementation.revive();
    }

    public void switchSound(bool isOn)
    {
        Audio.instance.soundOn = isOn;
        implementation.switchSound(isOn);
    }

    void addScore(int amount)
    {
        score += amount;
    }

    void addCoins(int amount)
    {
        coins += amount;
    }

    void finish()
    {
        SaveGameSystem.instance.saveScore(score);
    }

    void resetReady()
    {
        score = 0;
    }
}
