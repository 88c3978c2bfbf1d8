/*
 * Places one platform's top and bottom blocks and its optional coin at random offsets, and sets
 * the platform's score label. Awake saves each child's starting local position. Each placement
 * adds a new random offset to that saved start, so repeated calls never drift. The level generator
 * calls the placement methods every time the platform moves, and setHighScoreText reads scores and
 * one-shot flags kept on the game manager.
 */
using UnityEngine;

public class BlockPlacer : MonoBehaviour
{
    public GameObject TopBlock;
    public GameObject BottomBlock;
    public GameObject ScoreTrigger;
    public GameObject Coin;
    public int platformNum;
    public UILabel highScoreText;

    /// <summary>
    /// Local positions captured in Awake; every random placement is an offset from these, not from
    /// the last placement.
    /// </summary>
    private Vector3 TopBlockStart, BottomBlockStart, CoinStart;

    [HideInInspector]
    public bool isPlatformAlive = true;

    private void Awake()
    {
        TopBlockStart = TopBlock.transform.localPosition;
        BottomBlockStart = BottomBlock.transform.localPosition;
        CoinStart = Coin.transform.localPosition;

        Coin.SetActive(false);
    }

    /// <summary>
    /// Rolls a number from 0 to 1 and shows the coin only when it is at or below probability, e.g.
    /// 0.15 gives about a 15% chance; a failed roll leaves the coin as it was.
    /// </summary>
    public void PlaceCoin(float xMinOffset, float xMaxOffset, float yMinOffset, float yMaxOffset, float probability = 0.15f)
    {
        float randomNumber = Random.Range(0f, 1f);
        if(randomNumber <= probability)
        {
            Coin.gameObject.SetActive(true);
            Coin.GetComponent<CoinDisableSelf>().resetCoin();
            Coin.transform.localPosition = getBlockRandomPosition(CoinStart, getRandomVectorByOffset(xMinOffset, xMaxOffset, yMinOffset, yMaxOffset));
        }
    }

    public void setHighScoreText()
    {
        highScoreText.text = string.Empty;
        int dailyHighScore = GameManager.instance.currentDailyBest;
        int overallHighScore = GameManager.instance.currentHighScore;

        Debug.Log("CURRENT DAILY BEST: " + dailyHighScore);
        Debug.Log("CURRENT HIGHSCORE: " + overallHighScore);

        // Overall best takes priority over today's best. Each flag limits its label to the first
        // matching platform of a run, and a score of zero never matches.
        if(!GameManager.instance.hasShownHighScoreText && platformNum == overallHighScore && overallHighScore != 0)
        {
            highScoreText.text = "HIGHSCORE";
            GameManager.instance.hasShownHighScoreText = true;
        }

        if (!GameManager.instance.hasShownDailyText && platformNum == dailyHighScore && dailyHighScore != 0)
        {
            if(highScoreText.text == string.Empty)
            {
                highScoreText.text = "TODAY'S BEST";
            }
            
            GameManager.instance.hasShownDailyText = true;
        }
    }
    public void PlaceBlocks(float xMinOffset, float xMaxOffset, float yMinOffset, float yMaxOffset, bool isFirstPlatform=false)
    {
        TopBlock.transform.localPosition = getBlockRandomPosition(TopBlockStart, getRandomVectorByOffset(xMinOffset, xMaxOffset, yMinOffset, yMaxOffset));
        if (!isFirstPlatform)
        {
            BottomBlock.transform.localPosition = getBlockRandomPosition(BottomBlockStart, getRandomVectorByOffset(xMinOffset, xMaxOffset, yMinOffset, yMaxOffset));
        }
        else
        {
            // The first platform has no bottom block; it is parked far below at local y -1000.
            BottomBlock.transform.localPosition = new Vector3(0f, -1000f, 0f);
        }
    }

    private Vector3 getRandomVectorByOffset(float xMinOffset, float xMaxOffset, float yMinOffset, float yMaxOffset)
    {
        // Random.Range(0, 2) returns 0 or 1, so this is -1 or +1; with x offsets 0.2 to 1 the
        // result lands in -1..-0.2 or 0.2..1.
        int signChangerX = Random.Range(0, 2) * 2 - 1;
        int signChangerY = Random.Range(0, 2) * 2 - 1;

        return new Vector3(Random.Range(xMinOffset, xMaxOffset) * signChangerX, Random.Range(yMinOffset, yMaxOffset) * signChangerY, 0);
    }
    private Vector3 getBlockRandomPosition(Vector3 blockPosition, Vector3 offsetVector)
    {
        return new Vector3(blockPosition.x + offsetVector.x,
                           blockPosition.y + offsetVector.y,
                           0);
    }

    public void ResetCoin()
    {
        Coin.transform.localPosition = CoinStart;
        Coin.SetActive(false);
    }

    public void ResetTrigger()
    {
        ScoreTrigger.SetActive(true);
    }
}
