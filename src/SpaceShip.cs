/*
 * Spawns at a random x, falls at 4 units per second to y -15 and then destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class SpaceShip : MonoBehaviour
{
    public float randomX;
    public Vector3 respawnPoint;

    public virtual void Start()
    {
        // With int arguments Random.Range excludes the maximum, so x is a whole number from -7 to
        // 6.
        this.transform.position = new Vector3(UnityEngine.Random.Range(- 7, 7), 15, 8.5f);
    }

    public virtual void Update()
    {
        this.respawnPoint = new Vector3(this.transform.position.x, - 15, this.transform.position.z);
        this.transform.position = Vector3.MoveTowards(this.transform.position, this.respawnPoint, 4 * UnityEngine.Time.deltaTime);
        if (this.transform.position == this.respawnPoint)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
