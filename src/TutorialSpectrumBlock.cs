/*
 * Defines a component whose constructor, Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class TutorialSpectrumBlock : MonoBehaviour
{
	public TutorialSpectrumBlock ()
	{
	}
	
	public void  Start ()
	{
	}
	
	public void  Update ()
	{
	}
}
