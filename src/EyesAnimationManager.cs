using UnityEngine;

public class EyesAnimationManager : MonoBehaviour
{
	public string Name;
	public int rand;
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnEnable ()
	{
	
	}
	// Update is called once per frame
	void Update ()
	{
		if (!animation.isPlaying) {
			int Rand = Random.Range (1, rand);
			animation.Play (Name + Rand);
		}
	}
}
