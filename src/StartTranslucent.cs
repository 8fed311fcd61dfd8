using UnityEngine;

[System.Serializable]
public class StartTranslucent : MonoBehaviour {
	public static bool alphaDark;

	public virtual void Start () {
		Color color = renderer.material.color;
		color.a = 0.1f; //set the transparancy to 0.1
		renderer.material.color = color;
		// alphaDark is static and survives scene loads, so it is cleared here or the lettering
		// would start at 0.5.
		alphaDark = false;
	}

	public virtual void Update () {
		if(alphaDark){
		Color color = renderer.material.color;
		color.a = 0.5f; //Once the start fader script detects play pressed, alphaDark is set to true and the lettering changes pallete
		renderer.material.color = color;
		}
	}

	public virtual void Main () {
	}
}
