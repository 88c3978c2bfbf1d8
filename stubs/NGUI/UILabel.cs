// Stand-in for NGUI's UILabel, which can't be had here: a label that keeps its text and colour and
// draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
    public Color color = new Color(1, 1, 1);
}
