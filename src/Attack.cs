/*
 * Plain serializable record of one attack's ball list, index range, delay and counts.
 */
using UnityEngine;

[System.Serializable]
public class Attack
{
    public string listBalls;
    public int ballFrom;
    public int ballTo;
    public float delay;
    public int numHidden;
    public int numBlack;
}
