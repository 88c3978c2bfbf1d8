/*
 * Recycles a fixed set of four platform objects into an endless upward column. Start and reset
 * stack them from firstPlatformPosition, each platformOffsetY above the last at a random x. Update
 * moves any live platform that falls more than platformDisableDistance below the player to the top
 * of the column. Each placement raises platformCount, gives the platform that number, and re-rolls
 * its blocks, coin, tile colour and labels. It also sets a medal when the number hits a configured
 * score. lastPlatformPosition is the shared top of the column that every placement builds on.
 */
using UnityEngine;

public class LevelGenerator : MonoBehaviour
{
    /// <summary>
    /// Loops index platforms up to this count, so the array needs at least four entries.
    /// </summary>
    public const int maxPlatforms = 4;
    public GameObject[] platforms;

    [Header("Platforms")]
    [Tooltip("Sets y-axis distance between platforms.")]
    [Range(0f, 10f)]
    public float platformOffsetY = 7f;
    [Tooltip("Sets maximum x-axis platform offset from middle of screen.")]
    [Range(0f, 1.5f)]
    public float maxPlatformOffsetX = 1.5f;
    [Range(0f, 12f)]
    [Tooltip("Sets y-axis distance from camera at which platforms will be disabled and relocated.")]
    public float platformDisableDistance = 9f;
    public Vector2 firstPlatformPosition = new Vector2(0, 3);

    [Header("Blocks")]
    [Space(20)]
    public float minBlockOffsetX = 0.2f;
    public float maxBlockOffsetX = 1f;
    public float minBlockOffsetY = 0f;
    public float maxBlockOffsetY = 0.6f;

    [Header("Coin")]
    [Range(0f, 1f)] [Space(20)]
    public float coinProbability = .15f;
    public float minCoinOffsetX = 0f;
    public float maxCoinOffsetX = 1f;
    public float minCoinOffsetY = 0f;
    public float maxCoinOffsetY = 1.5f;

    /// <summary>
    /// Running number of the newest placed platform; GameManager.revive also lowers it.
    /// </summary>
    public int platformCount = 0;

    /// <summary>
    /// Position of the highest platform so far. The next placement goes platformOffsetY above it,
    /// e.g. with the defaults the first sits at y 3, then 10, 17 and 24.
    /// </summary>
    private Vector3 lastPlatformPosition = Vector3.zero;

    public VeltenixFlowConfiguration _configuration;

    void Start()
    {
        for (int i = 0; i < maxPlatforms; i++)
        {
            GameObject platform = platforms[i];
            BlockPlacer blockPlacer = platform.GetComponent<BlockPlacer>();

            platformCount += 1;
            blockPlacer.platformNum = platformCount;
            // The first platform sits at the fixed start position with no bottom block; the rest
            // use a random x within plus or minus maxPlatformOffsetX.
            if (i == 0)
            {
                platform.transform.position = new Vector3(firstPlatformPosition.x, firstPlatformPosition.y, 0f);
                lastPlatformPosition = platform.transform.position;
                blockPlacer.PlaceBlocks(minBlockOffsetX, maxBlockOffsetX, minBlockOffsetY, maxBlockOffsetY, true);
                blockPlacer.PlaceCoin(minCoinOffsetX, maxCoinOffsetX, minCoinOffsetY, maxCoinOffsetY, coinProbability);
                blockPlacer.setHighScoreText();
            }
            else
            {
                platform.transform.position = new Vector3(Random.Range(-maxPlatformOffsetX, maxPlatformOffsetX), lastPlatformPosition.y + platformOffsetY, 0);
                lastPlatformPosition = platform.transform.position;
                blockPlacer.PlaceBlocks(minBlockOffsetX, maxBlockOffsetX, minBlockOffsetY, maxBlockOffsetY);
                blockPlacer.PlaceCoin(minCoinOffsetX, maxCoinOffsetX, minCoinOffsetY, maxCoinOffsetY, coinProbability);
                blockPlacer.setHighScoreText();
            }
        }

        Debug.Log("Total platforms spawned: " + platformCount);
    }

    void Update()
    {
        for (int i = 0; i < maxPlatforms; i++)
        {
            // Compares heights only: with the default distance 9, a platform at y 3 is recycled
            // once the player rises above y 12.
            if (Player.instance.transform.position.y - platforms[i].transform.position.y > platformDisableDistance)
            {
                // Platforms falling during a revive are not alive, so they are skipped here and
                // the revive coroutine relocates them instead.
                if (platforms[i].GetComponent<BlockPlacer>().isPlatformAlive)
                {
                    relocatePlatform(platforms[i]);
                }
                else
                {
                    Debug.Log("CANT REPLACE PLATFORM BECAUSE IT IS NOT ALIVE YET!");
                }
            }
        }
    }

    public void relocatePlatform(GameObject platform)
    {
        // Always goes above the current top, so recycled platforms keep the column ordered upward.
        platform.transform.position = new Vector3(Random.Range(-maxPlatformOffsetX, maxPlatformOffsetX), lastPlatformPosition.y + platformOffsetY, 0);
        lastPlatformPosition = platform.transform.position;
        BlockPlacer blockPlacer = platform.GetComponent<BlockPlacer>();

        platformCount += 1;
        // The number is set before setHighScoreText and checkMedal, both of which compare it
        // against scores.
        blockPlacer.platformNum = platformCount;
        blockPlacer.PlaceBlocks(minBlockOffsetX, maxBlockOffsetX, minBlockOffsetY, maxBlockOffsetY);
        blockPlacer.PlaceCoin(minCoinOffsetX, maxCoinOffsetX, minCoinOffsetY, maxCoinOffsetY, coinProbability);
        blockPlacer.setHighScoreText();
        // Reactivates the child object named ScoreTrigger for the new placement.
        platform.transform.FindChild("ScoreTrigger").gameObject.SetActive(true);

        TileChanger tileChanger = platform.GetComponent<TileChanger>();
        SetRandomTiles(tileChanger);

        ScoreBurst scoreBurst = platform.GetComponentInChildren<ScoreBurst>();
        // Burst colours follow the colour just rolled, so SetRandomTiles must run first.
        scoreBurst.setColors(tileChanger.currentColor);
        scoreBurst.setScoreLabelsActive(false);

        checkMedal(blockPlacer, platform.GetComponentInChildren<ShowMedal>());
    }

    public void reset()
    {
        // Count restarts so the four platforms are numbered 1 to 4 again.
        platformCount = 0;
        for (int i = 0; i < maxPlatforms; i++)
        {
            GameObject platform = platforms[i];
            BlockPlacer blockPlacer = platform.GetComponent<BlockPlacer>();
            blockPlacer.ResetTrigger();
            blockPlacer.ResetCoin();
            blockPlacer.platformNum = 0;
            TileChanger tileChanger = platform.GetComponent<TileChanger>();
            SetRandomTiles(tileChanger);

            platformCount += 1;
            blockPlacer.platformNum = platformCount;
            if (i == 0)
            {
                platform.transform.position = new Vector3(firstPlatformPosition.x, firstPlatformPosition.y, 0f);
                lastPlatformPosition = platform.transform.position;
                blockPlacer.PlaceBlocks(minBlockOffsetX, maxBlockOffsetX, minBlockOffsetY, maxBlockOffsetY, true);
                blockPlacer.PlaceCoin(minCoinOffsetX, maxCoinOffsetX, minCoinOffsetY, maxCoinOffsetY, coinProbability);
                blockPlacer.setHighScoreText();
            }
            else
            {
                platform.transform.position = new Vector3(Random.Range(-maxPlatformOffsetX, maxPlatformOffsetX), lastPlatformPosition.y + platformOffsetY, 0);
                lastPlatformPosition = platform.transform.position;
                blockPlacer.PlaceBlocks(minBlockOffsetX, maxBlockOffsetX, minBlockOffsetY, maxBlockOffsetY);
                blockPlacer.PlaceCoin(minCoinOffsetX, maxCoinOffsetX, minCoinOffsetY, maxCoinOffsetY, coinProbability);
                blockPlacer.setHighScoreText();
            }

            ScoreBurst scoreBurst = platform.GetComponentInChildren<ScoreBurst>();
            scoreBurst.setColors(tileChanger.currentColor);
            scoreBurst.setScoreLabelsActive(false);
            // Medals are cleared here rather than checked, unlike in relocatePlatform.
            platform.GetComponentInChildren<ShowMedal>().Show(ShowMedal.Medals.NONE);
        }
    }

    private void SetRandomTiles(TileChanger tileChanger)
    {
        // The integer upper bound is exclusive, so this yields 1 to 7 and each colour branch has
        // an equal chance.
        int randomTile = UnityEngine.Random.Range(1, 8);
        if (randomTile == 1)
        {
            tileChanger.PlaceTiles(TileChanger.TileColors.HOT_PINK);
        }
        else if (randomTile == 2)
        {
            tileChanger.PlaceTiles(TileChanger.TileColors.VIOLET);
        }
        else if (randomTile == 3)
        {
            tileChanger.PlaceTiles(TileChanger.TileColors.LIGHT_YELLOW);
        }
        else if (randomTile == 4)
        {
            tileChanger.PlaceTiles(TileChanger.TileColors.PINK);
        }
        else if (randomTile == 5)
        {
            tileChanger.PlaceTiles(TileChanger.TileColors.GREEN);
        }
        else if (randomTile == 6)
        {
            tileChanger.PlaceTiles(TileChanger.TileColors.GOLD);
        }
        else if (randomTile == 7)
        {
            tileChanger.PlaceTiles(TileChanger.TileColors.SKY_BLUE);
        }
    }

    public void checkMedal(BlockPlacer blockPlacer, ShowMedal showMedal)
    {
        // Checked in the order bronze, silver, gold. If two configured scores are equal the
        // earlier medal wins, and any other number clears the medal.
        if (blockPlacer.platformNum == _configuration.scoreForBronze)
        {
            showMedal.Show(ShowMedal.Medals.BRONZE);
        }
        else if (blockPlacer.platformNum == _configuration.scoreForSilver)
        {
            showMedal.Show(ShowMedal.Medals.SILVER);
        }
        else if (blockPlacer.platformNum == _configuration.scoreForGold)
        {
            showMedal.Show(ShowMedal.Medals.GOLD);
        }
        else
        {
            showMedal.Show(ShowMedal.Medals.NONE);
        }
    }
}
