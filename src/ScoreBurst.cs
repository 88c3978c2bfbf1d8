/*
 * Shows a score popup with a colored particle burst. Awake clones one hidden particle object per
 * StarBurst entry under this transform, each named after its prefab. setColors enables the clone
 * matching a tile color and keeps its ParticleSystem. EmitBurst then colors and fills the score
 * labels, plays that system and restarts the floating-number animation. setColors must run before
 * EmitBurst, because ActiveParticleSystem is only assigned there.
 */
using UnityEngine;

public class ScoreBurst : MonoBehaviour
{
    [System.Serializable]
    public struct StarBurst
    {
        public GameObject particleSystem;
        public TileChanger.TileColors color;
        public Color RGBcolor;
    }
    public GameObject TextBurst;
    public Animator textBurstAnimator;

    public UILabel[] scoreLabels;
    private Color currentColor;
    public StarBurst[] starBursts;

    ParticleSystem ActiveParticleSystem;

    void Awake()
    {
        for (int i = 0; i < starBursts.Length; i++)
        {
            GameObject instantiatedG = GameObject.Instantiate(starBursts[i].particleSystem);
            instantiatedG.SetActive(false);
            instantiatedG.transform.parent = transform;
            instantiatedG.transform.localPosition = Vector3.zero;
            instantiatedG.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            // Naming the clone after its prefab lets setColors find it again with FindChild.
            instantiatedG.name = starBursts[i].particleSystem.name;
        }
    }

    public void setColors(TileChanger.TileColors color)
    { 

        for (int i = 0; i < starBursts.Length; i++)
        {
            if (starBursts[i].color == color)
            {
                this.transform.FindChild(starBursts[i].particleSystem.name).gameObject.SetActive(true);
                ActiveParticleSystem = this.transform.FindChild(starBursts[i].particleSystem.name).gameObject.GetComponent<ParticleSystem>();
                currentColor = starBursts[i].RGBcolor;
            }
            else
            {
                this.transform.FindChild(starBursts[i].particleSystem.name).gameObject.SetActive(false);
            }
        }
    }

    public void EmitBurst(int score, TileChanger.TileColors color)
    {
        // Stays transparent black if no entry matches the color; when several entries match, the
        // last one wins.
        Color scoreBurstColor = new Color(0, 0, 0, 0);
        for (int i = 0; i < starBursts.Length; i++)
        {
            if (starBursts[i].color == color)
            {
                scoreBurstColor = starBursts[i].RGBcolor;
            }
        }
        setScoreLabelsActive(true);
        for (int i = 0; i < scoreLabels.Length; i++)
        {
            scoreLabels[i].color = scoreBurstColor;
            scoreLabels[i].text = score.ToString();
        }
        ActiveParticleSystem.Play();
        // Layer -1 and normalized time 0 restart the animation from its beginning on every burst.
        textBurstAnimator.Play("FloatingNumbers",-1,0);
    }

    public void setScoreLabelsActive(bool isActive = true)
    {
        for (int i = 0; i < scoreLabels.Length; i++)
        {
            scoreLabels[i].gameObject.SetActive(isActive);
        }
    }
}
