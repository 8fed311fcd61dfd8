using UnityEngine;

[System.Serializable]
public class PlanetGetScore : MonoBehaviour
{
    #region OBJECT BEING CALLED
    public PlanetGetHighScore planetGetHighScore;
    #endregion
    #region REFERENCE
    /// <summary>
    /// Static, so it keeps its value across scene loads; Start clears it so a stale request does
    /// not fire.
    /// </summary>
    [System.NonSerialized]
    public static bool getScore;
    public TextMesh scoreText;
    #endregion
    public void Start (){
        // defer to text mesh
        scoreText = GetComponent ("TextMesh") as TextMesh;
        // tell it not to get the prefs just yet
        getScore = false;
    }
    public void Update (){
        // get the prefs
        if (getScore){
            GetPrefs();
            getScore = false;
        }
    }
    /// <summary>
    /// Shows the end score and saves it as the best only if it is strictly higher, so a tie leaves
    /// the best unchanged. Missing keys read as 0, so a score of 0 never sets a best. Only exactly
    /// 1 uses "pt".
    /// </summary>
    public void GetPrefs (){
        // get the score that was stored in planet timer
        int endScore;
        endScore = PlayerPrefs.GetInt("PlanetEndScore");
        // get high score
        int highScore;
        highScore = PlayerPrefs.GetInt("PlanetHighScore");
        // if the score is one, change to 'pt' from 'pts'
        if( endScore == 1)
        {
            // if it's one, show as score
            scoreText.text = endScore + " pt";
            // but also, check if it's a high score
            if (endScore > highScore){
                // set the new high score
                PlayerPrefs.SetInt("PlanetHighScore", endScore );
                // make it check
                PlanetGetHighScore.setNewPrefs = true;
            }
        } else {
            // otherwise, show as score
            scoreText.text = endScore + " pts";
            // but also, check if it's a high score
            if (endScore > highScore){
                // set the new high score
                PlayerPrefs.SetInt("PlanetHighScore", endScore );
                // make it check
                PlanetGetHighScore.setNewPrefs = true;
            }
        }
    }
    public void Awake (){
        // refer to planetGetHighScore
        planetGetHighScore = gameObject.GetComponent<PlanetGetHighScore>();
    }
}
