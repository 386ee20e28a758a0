using UnityEngine;
public class splash : MonoBehaviour {
	public string SceneName;
	public int splashTime = 1;
	// Use this for initialization
	void Start () {
		// A "level" value of 0 means no save exists, so the first run seeds level 1 and turns
		// sound, music and vibration on. Later runs keep the stored values.
		if(PlayerPrefs.GetInt("level")==0)
		{
			PlayerPrefs.SetInt("level" , 1);
                        PlayerPrefs.SetInt("snd" , 1);
                        PlayerPrefs.SetInt("music" , 1);
                        PlayerPrefs.SetInt("vib" , 1);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		// Time.time counts from startup, not from this scene, so re-entering this scene later
		// loads SceneName on the very next frame.
		if(Time.time > splashTime)
		{
			Application.LoadLevel(SceneName);
		}
	}
}
