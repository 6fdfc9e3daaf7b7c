using UnityEngine;

// The score text of the game against the computer: when the scene starts it reads the encrypted "Score" pref
// (0 when there is none) and shows it; EndGamePhase adds to ScoreValue and saves it back.
public class Score : MonoBehaviour
{
	public static float ScoreValue;

	void Start ()
	{
		string saved = PlayerPrefs.GetString ("Score");
		ScoreValue = saved.Length > 0 ? float.Parse (new StandardEncryptor ().Decrypt (saved)) : 0;
	}

	void Update ()
	{
		GetComponent<TextMesh> ().text = ScoreValue.ToString ();
	}
}
