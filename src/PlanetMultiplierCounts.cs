/*
 * Shows one decimal digit of a two-digit multiplier with a sprite, and carries into
 * PlanetMultiplierUnits when the digit reaches 10. Other code raises the static multiplier. Each
 * frame, Update picks the matching sprite and then checks for the carry. Because the sprite switch
 * runs before the wrap, on a frame where the value is 10 no case matches and the old sprite stays.
 * The zero sprite appears on the next frame. For example, going from 9 to 10 shows 9, then 0,
 * while the units count goes from 1 to 2.
 */
using UnityEngine;

[System.Serializable]
public class PlanetMultiplierCounts : MonoBehaviour
{
    #region RECORD THE POINTS
    /// <summary>
    /// Static, so every instance and any writer share one value; Start sets it to 3.
    /// </summary>
    [System.NonSerialized]
    public static int multiplier;
    #endregion
    #region OBJECT BEING CALLED
    public PlanetMultiplierUnits planetMultiplierUnits;
    #endregion
    #region REFERENCE
    /// <summary>
    /// One sprite per digit, indexed by the value of multiplier in Update.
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
    public void Start (){
        multiplier = 3;
    }
    public void Update (){
        // what sprite to show
        switch (multiplier){
            // Values outside 0 to 9 match no case and leave the current sprite in place.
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
        // add a unit to the score every 10 counts
        // if score is 10, reset score to 0
        if (multiplier == 10){
            // reset score
            multiplier = 0;
            // increment score
            PlanetMultiplierUnits.multiplier = PlanetMultiplierUnits.multiplier+1;
        }
    }
    /// <summary>
    /// Returns null if PlanetMultiplierUnits is not on this same GameObject; the carry below uses
    /// the static field, so it works either way.
    /// </summary>
    public void Awake (){
        // refer to planetMultiplierUnits
        planetMultiplierUnits = gameObject.GetComponent<PlanetMultiplierUnits>();
    }
}
