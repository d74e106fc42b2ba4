/*
 * Keeps the score, the top score and a remaining supply of drops as static state, changed through
 * static methods that reach the scene via the instance saved in Awake. Start loads the saved top
 * score, resets the score and refills the supply from the inspector value; the supply drives which
 * icons show, and running it out ends scoring and submits the score.
 */
using UnityEngine;

public class StaticSettings : MonoBehaviour {
	
	
	public int		shitSupply;
	
	
	public TextMesh 	scoreTxt;
	public TextMesh 	topScoreTxt;
	public GameObject[]	shitIcons;
	public GameObject 	trophy;
	
	
	/// <summary>
	/// Set in Awake; the static methods dereference it, so calling them before any Awake would
	/// throw.
	/// </summary>
	public static StaticSettings	instance;
	static int 			  score;
	static int 			  topScore;
	static int			  shit;
	
	
	void Awake () {
		instance = this;
		
	}

	
	void Start () {
		if(PlayerPrefs.HasKey("HighScore"))
			topScore = PlayerPrefs.GetInt("HighScore");
		else
			topScore = 0;
		topScoreTxt.text = topScore.ToString();
		
		score = 0;
		shit = shitSupply;
		UpdateShit();
	}
	
	
	void Update () {
		
	}
	
	void UpdateShit()
	{
		for(int i = 0; i< shitIcons.Length; i++)
		{
			// Shows the first shit icons only, e.g. shit 2 with five icons leaves icons 0 and 1
			// active.
			shitIcons[i].SetActive(i < shit);
		}
	}
	
	public static int AddShit(int amount)
	{
		shit = shit + amount;
				
		// Floors the supply at zero and submits the score; each further call while empty submits
		// again.
		if(shit <= 0)
		{
			shit = 0;
			Leaderboard.SetScore(score);
		}
		
		instance.UpdateShit();
		return shit;
	}
	
	public static int GetShit()
	{
		return shit;
	}
	
	public static void UpdateHighScore()
	{	
		GA.API.Design.NewEvent("HighScore", topScore);
		// AddScore raises topScore only in memory; it is written to PlayerPrefs only when this
		// runs.
		PlayerPrefs.SetInt("HighScore", topScore);
	}
	
	public static int AddScore(int amount)
	{
		// With the drops out the game is over and saved, so late hits score nothing.
		if(shit <= 0)
			return score;

		score = score + amount;
		// Negative amounts can lower the score, but it never drops below zero.
		if(score < 0)
			score = 0;
		
		if(score > topScore)
		{
			topScore = score;
			
			if(instance.trophy)
				instance.trophy.SetActive(true);
		}
  
		
		instance.scoreTxt.text = score.ToString();
		instance.topScoreTxt.text = topScore.ToString();
		
		return score;
	}
	
	
}
