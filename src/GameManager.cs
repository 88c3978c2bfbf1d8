/*
 * Holds the single game-manager instance and runs the game cycle: starting play, resetting the
 * scene, ending on death and reviving. reset reloads the saved high and daily best scores and
 * clears the one-shot label flags before the level generator re-places platforms, since those
 * placements read the scores and flags. revive sets every platform near or below the player
 * falling, lowers the remaining platforms' numbers and the generator's count, and relocates the
 * fallen ones after a one-second coroutine.
 */
using System.Collections;
using UnityEngine;
using VeltenixFlowSupport;

public class GameManager : VeltenixFlowImplementation
{
    public static GameManager instance;
    public GameObject hintUI;
    public Camera gameCamera;
    public LevelGenerator levelGenerator;

	[HideInInspector]
	public bool playing = false;
	[HideInInspector]
	public int currentHighScore;
	[HideInInspector]
	public int currentDailyBest;
	[HideInInspector]
	public bool hasShownDailyText;
	[HideInInspector]
	public bool hasShownHighScoreText;
    public override void Awake()
    {

        // Assigned before base.Awake runs, so instance is already set during it.
        instance = this;
        base.Awake();
        Application.targetFrameRate = 60;
    }
		
	void Update ()
	{
		if (VeltenixFlow.instance.configuration.storeTarget == VeltenixFlowConfiguration.StoreTarget.FRENCH_PREMIUM && Input.GetKeyDown(KeyCode.Escape) && playing)
		{
			Application.Quit();
		}
	}

    // Alias method to start game
    public override void play()
    {
        playing = true;
        hintUI.SetActive(false);
        Player.instance.JumpMiddle();
    }

    // Reset the scene for replay
    public override void reset(Character character)
    {
		Debug.Log("***** ***** | LEVEL RESET | ***** *****");
		// Scores are read before the level reset because setHighScoreText compares each platform
		// number to them.
		currentHighScore = SaveGameSystem.instance.getHighScore();
		currentDailyBest = SaveGameSystem.instance.getDailyHighScore();
		hasShownDailyText = false;
		hasShownHighScoreText = false;
        playing = false;
        Player.instance.reset(false);
        Player.instance.setCharacter(character);
        gameCamera.GetComponent<CameraFollow>().reset();
        levelGenerator.reset();
        Player.instance.reset(false);
        eventResetReady.Invoke();
		Debug.Log("***** ***** |-------------| ***** *****");
        hintUI.SetActive(true);

    }

    // Called when player die
    public void die()
    {
        playing = false;
        eventFinish.Invoke();
    }

    // Revive the player
    public override void revive()
    {
        Player.instance.reset(true);
        Player.instance.gameObject.SetActive(false);

        Audio.instance.playName("character_revive");

        // Starts at -1 and counts platforms with an enabled collider, e.g. three such platforms
        // leave it at 2, so platformCount and the surviving platform numbers drop by 2.
        int deleteOffset = -1;
        for(int n = 0; n < levelGenerator.platforms.Length; n++)
        {
            // Selects platforms whose y is at most six units above the player and marks them not
            // alive, so the generator's Update skips them until the coroutine relocates them.
            if (levelGenerator.platforms[n].transform.position.y <= Player.instance.transform.position.y + 6f)
            {
                levelGenerator.platforms[n].GetComponent<BlockPlacer>().isPlatformAlive = false;

                if(levelGenerator.platforms[n].GetComponentInChildren<Collider>().enabled)
                {
                    deleteOffset++;
                }

                levelGenerator.platforms[n].GetComponent<Animator>().Play("Falling Tiles Async", -1, 0f);
                StartCoroutine(WaitForPlatformRelocate(1f, levelGenerator.platforms[n]));
            }
        }

        levelGenerator.platformCount -= deleteOffset;

        for (int i = 0; i < levelGenerator.platforms.Length; i++)
        {
            BlockPlacer blockPlacer = levelGenerator.platforms[i].GetComponent<BlockPlacer>();
            ShowMedal showMedal = levelGenerator.platforms[i].GetComponentInChildren<ShowMedal>();

            if (blockPlacer.isPlatformAlive)
            {
                blockPlacer.platformNum -= deleteOffset;
            }

            levelGenerator.checkMedal(blockPlacer, showMedal);
        }
        deleteOffset = -1;
        Player.instance.gameObject.SetActive(true);
        Player.instance.setCharacter(VeltenixFlow.instance.getCurrentCharacter());
        playing = true;
    }

    public override void switchSound(bool isOn) { }

    IEnumerator WaitForPlatformRelocate(float waitTime, GameObject platform)
    {
        yield return new WaitForSeconds(waitTime);

        levelGenerator.relocatePlatform(platform);
        platform.GetComponent<Animator>().Play("Tiles_Default");
        // Marked alive only after relocation, so the generator may move it again from then on.
        platform.GetComponent<BlockPlacer>().isPlatformAlive = true;
    }
}
