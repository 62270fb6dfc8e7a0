using UnityEngine;

public class levelfail : MonoBehaviour
{
	public GameObject level_fail;
	public float health = 4;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag=="fail")
		{
			// Each crash with a "fail" object costs one; starting at 4, the fourth crash fails the
			// level.
			health -= 1f;
			if(health==0)
			{
				level_fail.SetActive (true);
				Time.timeScale = 0f;
                AdsManager.Instance.ShowHeyzappUnity();
			}
		}
	}
}
