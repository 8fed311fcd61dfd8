using UnityEngine;

[System.Serializable]
public class PlanetGetHighScore : MonoBehaviour
{
    #region HIGH SCORE
    // high score
    // will be the game over prefs score if it's better than the previous
    [System.NonSerialized]
    public static bool setNewPrefs;
    #endregion
    #region REFERENCE
    public TextMesh scoreText;
    #endregion
    public void Start (){
        // refer to the text mesh
        scoreText = GetComponent ("TextMesh") as TextMesh;
        // get the high scores
        SetNewPrefs();
    }
    public void Update (){
        // update the prefs if a high score was made
        if (setNewPrefs){
            // PlanetGetScore sets the static flag after saving a new best; the text refreshes on
            // this object's next Update.
            SetNewPrefs();
            setNewPrefs = false;
        }
    }
    public void SetNewPrefs (){
        // get the new high score
        int highScore;
        // GetInt returns 0 for a missing key, so a first run shows "0 pts".
        highScore = PlayerPrefs.GetInt("PlanetHighScore");
        // if high score is equal to one, change to 'pt' from 'pts'
        if( highScore == 1)
            // if it's one, show as score
            scoreText.text = highScore + " pt";
        else
            // otherwise, show as score
            scoreText.text = highScore + " pts";
    }
}
