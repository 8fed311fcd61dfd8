/*
 * Shows the other digit of the multiplier as a sprite, reading a static value that Start sets to
 * 1. PlanetMultiplierCounts adds one to this value each time its own digit wraps from 10 to 0.
 * This value is never wrapped, so at 10 or above no case matches and the last sprite stays.
 */
using UnityEngine;

[System.Serializable]
public class PlanetMultiplierUnits : MonoBehaviour
{
    #region RECORD THE POINTS
    /// <summary>
    /// Static and shared by all instances; PlanetMultiplierCounts increments it on each carry.
    /// </summary>
    [System.NonSerialized]
    public static int multiplier;
    #endregion
    #region REFERENCE
    /// <summary>
    /// Sprites for digits 0 to 9, chosen by multiplier every frame.
    /// </summary>
    public Sprite sprite0;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public Sprite sprite4;
    public Sprite sprite5;
    public Sprite sprite6;
    public Sprite sprite7;
    public Sprite sprite8;
    public Sprite sprite9;
    #endregion
    /// <summary>
    /// Start resets the value on each scene load, because the static field otherwise keeps its
    /// value across loads.
    /// </summary>
    public void Start (){
        // set score
		multiplier = 1;
    }
    public void Update (){
        // what sprite to show
        switch (multiplier){
            // Only values 0 to 9 are handled; a negative value or 10 and above leaves the sprite
            // unchanged.
            case 0:
                GetComponent<SpriteRenderer>().sprite = sprite0;
                break;
            case 1:
                GetComponent<SpriteRenderer>().sprite = sprite1;
                break;
            case 2:
                GetComponent<SpriteRenderer>().sprite = sprite2;
                break;
            case 3:
                GetComponent<SpriteRenderer>().sprite = sprite3;
                break;
            case 4:
                GetComponent<SpriteRenderer>().sprite = sprite4;
                break;
            case 5:
                GetComponent<SpriteRenderer>().sprite = sprite5;
                break;
            case 6:
                GetComponent<SpriteRenderer>().sprite = sprite6;
                break;
            case 7:
                GetComponent<SpriteRenderer>().sprite = sprite7;
                break;
            case 8:
                GetComponent<SpriteRenderer>().sprite = sprite8;
                break;
            case 9:
                GetComponent<SpriteRenderer>().sprite = sprite9;
                break;
        }
    }
}
