/*
 * While the static spawnerOn is true, spawns one cloud every quarter second. Update starts DelayOn
 * only when no run is pending, and delayOn stays true until that run's wait ends. Each run picks
 * cloud1 or cloud2 at a random x, at the spawner's y and z.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]

public class CloudSpawner : MonoBehaviour {
    static public bool spawnerOn;
    public GameObject cloud1;
    public GameObject cloud2;
    bool delayOn;
    public void Start() {
        spawnerOn = false;
        delayOn = false;
    }
    public void Update() {
        if (spawnerOn && !(delayOn)) {
            StartCoroutine(DelayOn());
            delayOn = true;
        }
    }
    public IEnumerator DelayOn() {
        // Flooring a value in 1.0001..2.9999 gives only 1 or 2. The integer Random.Range(-10, 10)
        // below excludes its maximum, so x runs from -10 to 9.
        float cloudNumber = Mathf.Floor(Random.Range(1.0001f, 2.9999f));
        Vector3 randomPosition;
        switch ((int)cloudNumber) {
            case 1:
                randomPosition = new Vector3(Random.Range(-10, 10), transform.position.y, transform.position.z);
                Instantiate(cloud1, randomPosition, Quaternion.identity);
                break;
            case 2:
                randomPosition = new Vector3(Random.Range(-10, 10), transform.position.y, transform.position.z);
                Instantiate(cloud2, randomPosition, Quaternion.identity);
                break;
        }
        yield return new WaitForSeconds(0.25f);
        delayOn = false;
    }
    public void Main() {
    }
}
