/*
 * Sets the opacity of twelve trophy sprites from saved trophy flags, showing earned trophies at
 * full opacity and dimming the rest to 0.3. Start raises the shared static checkTrophies flag, and
 * Update runs CheckTrophies once each time that flag is raised, then lowers it again. Because the
 * flag is public and static, any script can set it to true to repaint the trophies on the next
 * frame, with no reference to this component. The fade-out world flags drive sprites 1 to 4, the
 * space world flags drive sprites 5 to 8, and the planet world flags drive sprites 9 to 12.
 */
using UnityEngine;

[System.Serializable]
public class TrophyHandler : MonoBehaviour {
	/// <summary>
	/// Shared across every instance; Start sets it true so the first frame paints the trophies
	/// before any other request arrives.
	/// </summary>
	public static bool checkTrophies;
	/// <summary>
	/// Each trophy field must have a SpriteRenderer, since CheckTrophies reads and writes its color
	/// with no null check.
	/// </summary>
	public GameObject trophy1sprite;
	public GameObject trophy2sprite;
	public GameObject trophy3sprite;
	public GameObject trophy4sprite;
	public GameObject trophy5sprite;
	public GameObject trophy6sprite;
	public GameObject trophy7sprite;
	public GameObject trophy8sprite;
	public GameObject trophy9sprite;
	public GameObject trophy10sprite;
	public GameObject trophy11sprite;
	public GameObject trophy12sprite;

	public virtual void Start () {
		checkTrophies = true; //Set the Score boolean to true on awake
	}
	
	public virtual void Update () {
		if(checkTrophies){
			CheckTrophies();
			// Lowering the flag after the call means the PlayerPrefs reads run once per request
			// rather than every frame.
			checkTrophies = false;
		}
	}

	public virtual void CheckTrophies(){
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a trophy not yet earned
		// reads as 0 and takes the dimmed branch.
		int fadeTrophy1 = PlayerPrefs.GetInt("FadeOutTrophy1");
		int fadeTrophy2 = PlayerPrefs.GetInt("FadeOutTrophy2");
		int fadeTrophy3 = PlayerPrefs.GetInt("FadeOutTrophy3");
		int fadeTrophy4 = PlayerPrefs.GetInt("FadeOutTrophy4");
		int spaceTrophy1 = PlayerPrefs.GetInt("SpaceTrophy1");
		int spaceTrophy2 = PlayerPrefs.GetInt("SpaceTrophy2");
		int spaceTrophy3 = PlayerPrefs.GetInt("SpaceTrophy3");
		int spaceTrophy4 = PlayerPrefs.GetInt("SpaceTrophy4");
		int planetTrophy1 = PlayerPrefs.GetInt("PlanetTrophy1");
		int planetTrophy2 = PlayerPrefs.GetInt("PlanetTrophy2");
		int planetTrophy3 = PlayerPrefs.GetInt("PlanetTrophy3");
		int planetTrophy4 = PlayerPrefs.GetInt("PlanetTrophy4");
		
		// Only exactly 1 counts as earned; a stored 0, 2 or -1 all give alpha 0.3.
		if(fadeTrophy1 == 1){
			// Color is a struct, so the code copies it, changes the alpha and assigns it back;
			// editing the returned copy alone would not change the sprite.
			Color color = trophy1sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy1sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy1sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy1sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(fadeTrophy2 == 1){
			Color color = trophy2sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy2sprite.GetComponent<SpriteRenderer>().color = color;
		}
		else {
			Color color = trophy2sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy2sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(fadeTrophy3 == 1){
			Color color = trophy3sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy3sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy3sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy3sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(fadeTrophy4 == 1){
			Color color = trophy4sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy4sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy4sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy4sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		// Space trophies 1 to 4 map to sprites 5 to 8, so space trophy n uses sprite n + 4.
		if(spaceTrophy1 == 1){
			Color color = trophy5sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy5sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy5sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy5sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(spaceTrophy2 == 1){
			Color color = trophy6sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy6sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy6sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy6sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(spaceTrophy3 == 1){
			Color color = trophy7sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy7sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy7sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy7sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(spaceTrophy4 == 1){
			Color color = trophy8sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy8sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy8sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy8sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		// Planet trophies 1 to 4 map to sprites 9 to 12, so planet trophy n uses sprite n + 8.
		if(planetTrophy1 == 1){
			Color color = trophy9sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy9sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy9sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy9sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(planetTrophy2 == 1){
			Color color = trophy10sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy10sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy10sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy10sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(planetTrophy3 == 1){
			Color color = trophy11sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy11sprite.GetComponent<SpriteRenderer>().color = color;
		}
		else {
			Color color = trophy11sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy11sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		if(planetTrophy4 == 1){
			Color color = trophy12sprite.GetComponent<SpriteRenderer>().color;
			color.a = 1;
			trophy12sprite.GetComponent<SpriteRenderer>().color = color;
		} 
		else {
			Color color = trophy12sprite.GetComponent<SpriteRenderer>().color;
			color.a = 0.3f;
			trophy12sprite.GetComponent<SpriteRenderer>().color = color;
		}
		
		// Clearing the flag here as well means a direct call to CheckTrophies also consumes any
		// pending refresh request.
		checkTrophies = false;
	}

	public virtual void Main () {
	}
}
