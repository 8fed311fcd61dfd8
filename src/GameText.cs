/*
 * Empty component, since its Start and Update do nothing.
 */
using UnityEngine;

public class GameText : MonoBehaviour {
	
	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void Main () {}
}
