using UnityEngine;

public class loading : MonoBehaviour
{
	// Shown by the level buttons once levelNo is set: loads the level scene.
	void OnEnable ()
	{
		Application.LoadLevel (1);
	}
}
