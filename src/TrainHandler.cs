/*
 * Runs a unit-training panel in which the same index across prices, popReq, armyCount,
 * descriptionTag and trainOBJList describes one unit, so these lists must match in length and
 * order. While the component is enabled, Update turns each unit's button on or off from the coins
 * and village count it can afford. A click on a button whose tag matches a descriptionTag entry
 * starts a four-stage timed coroutine that charges the cost, raises the counts and refreshes the
 * panel. Save and Load keep the per-index values in ZPlayerPrefs under index-suffixed keys.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class TrainHandler : MonoBehaviour {


	//Evreything
	//------------------------------
	public List<GameObject> trainOBJList;
	//------------------------------


	//Panel texts
	//------------------------------
	public Text panelText;
	//------------------------------



	//Army count
	//------------------------------
	public List<int> prices;
	/// <summary>
	/// Units trained per index; each finished training also adds one to dungeonHandler.armyCount.
	/// </summary>
	public List<int> armyCount;
	/// <summary>
	/// Village count required and spent per unit.
	/// </summary>
	public List<int> popReq;
	/// <summary>
	/// Must equal the button's tag and hold at least two space-separated words, because UpdateText
	/// shows the second word, e.g. "Train Explorer" shows "Explorer".
	/// </summary>
	public List<string> descriptionTag;
	//------------------------------



	//Game handler
	//------------------------------
	public GameHandler gameHandler;
	public DungeonHandler dungeonHandler;
	//------------------------------
	//Train time
	//------------------------------
	public float trainTime;
	//------------------------------



	//Train handling
	//------------------------------
	public bool canITrain;


	/// <summary>
	/// Label text saved before the training stages so it can be put back when they end.
	/// </summary>
	private string backupText;
	private Text descriptionText;
	//------------------------------



	//String
	//------------------------------
	private string[] strs;
	//------------------------------




	//Training Count
	//------------------------------
	public int trainCount;
	//------------------------------



	//Start
	//------------------------------
	void Start()
	{
		Invoke("UpdateText", 0.2f);
	}
	//------------------------------



	//Update
	//------------------------------
	void Update()
	{
		for (int i = 0; i < prices.Count; i++) 
		{
			// A button is enabled only when both the price and the population requirement are
			// covered.
			if (gameHandler.coins >= prices[i] && gameHandler.villageCount >= popReq[i]) {
				trainOBJList [i].GetComponentInChildren<Button> ().interactable = true;
			} else {
				trainOBJList [i].GetComponentInChildren <Button> ().interactable = false;
			}
		}
	}
	//------------------------------



	//Train Click
	//------------------------------
	public void TrainClick()
	{
		// The button just clicked; its tag picks which unit index trains.
		GameObject gameOBJ = EventSystem.current.currentSelectedGameObject;


		for (int i = 0; i < prices.Count; i++) 
		{
			// StartCoroutine runs waitTime up to its first yield at once, clearing canITrain, so a
			// later matching index in this loop cannot start a second training.
			if (descriptionTag[i] == gameOBJ.tag && canITrain) {
				StartCoroutine (waitTime (trainTime, gameOBJ, i));
			}
		}
	}
	//------------------------------



	//Train animation
	//------------------------------
	IEnumerator waitTime(float time, GameObject gameOBJ, int pos)
	{
		// Disabling the component pauses Update so it cannot re-enable buttons mid-training; the
		// coroutine keeps running.
		enabled = false;
		canITrain = false;
		descriptionText = trainOBJList [pos].GetComponentInChildren<Text> ();
		backupText =  trainOBJList [pos].GetComponentInChildren<Text> ().text;

		// For example, a trainTime of 10 gives four stages of 2.5 seconds.
		float timeDivided = time / 4.0f;

		gameOBJ.GetComponent<Button>().interactable = false;

		descriptionText.text = gameOBJ.tag + "\nGearing up";
		yield return new WaitForSeconds (timeDivided);

		descriptionText.text = gameOBJ.tag + "\nTraining with Master";
		yield return new WaitForSeconds (timeDivided);

		descriptionText.text = gameOBJ.tag + "\nOvercoming the Master";
		yield return new WaitForSeconds (timeDivided);

		descriptionText.text = gameOBJ.tag + "\nGetting ready";
		yield return new WaitForSeconds (timeDivided);

		gameOBJ.GetComponent<Button> ().interactable = true;	
		descriptionText.text = backupText;
		enabled = true;
		canITrain = true;
		// Coins and village count are charged only after all four stages finish.
		gameHandler.coins -= prices [pos];
		gameHandler.villageCount -= popReq [pos];
		armyCount [pos] += 1;

		dungeonHandler.armyCount += 1;

		UpdateText ();

		trainCount += 1;


		GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayClick();
	}
	//------------------------------



	//Update Text
	//------------------------------
	void UpdateText()
	{
		panelText.text = string.Empty;
		for (int i = 0; i < prices.Count; i++) 
		{
			strs = descriptionTag[i].Split (' ');
			// The running text is rebuilt from empty on every call, one line per unit.
			panelText.text = panelText.text + strs[1] + ": " + armyCount[i] + "\n------\n";
		}
	}
	//------------------------------



	//Save
	//------------------------------
	public void Save()
	{
		for (int i = 0; i < prices.Count; i++) 
		{
			// Keys take the form "Prices 0", "Prices 1" and so on.
			ZPlayerPrefs.SetInt ("Prices " + i.ToString (), prices[i]);
			ZPlayerPrefs.SetInt ("Army Count " + i.ToString (), armyCount [i]);
			ZPlayerPrefs.SetInt ("Pop Req " + i.ToString (), popReq [i]);
			// A single key shared by all indexes.
			ZPlayerPrefs.SetFloat ("Train Time", trainTime);
		}
		ZPlayerPrefs.SetInt ("Train Count", trainCount);
		ZPlayerPrefs.Save ();
	}
	//------------------------------



	//Load
	//------------------------------
	public void Load()
	{
		for (int i = 0; i < prices.Count; i++) 
		{
			if (ZPlayerPrefs.HasKey ("Prices " + i.ToString ())) 
			{
				prices [i] = ZPlayerPrefs.GetInt ("Prices " + i.ToString ());
			} 
			else 
			{
				// With no saved price, the explorer defaults to 5 coins and every other unit to
				// 10.
				if (descriptionTag [i] == "Train Explorer") {
					prices [i] = 5;
				} else {
					prices [i] = 10;
				}
			}



			if (ZPlayerPrefs.HasKey ("Pop Req " + i.ToString ())) 
			{
				popReq [i] = ZPlayerPrefs.GetInt ("Pop Req " + i.ToString ());
			} 
			else 
			{
				popReq [i] = 1;
			}


			armyCount [i] = ZPlayerPrefs.GetInt ("Army Count " + i.ToString ());


			if (ZPlayerPrefs.HasKey ("Train Time")) 
			{
				trainTime = ZPlayerPrefs.GetFloat ("Train Time", trainTime, true);
			}
			else 
			{
				trainTime = 10.0f;
			}
		}


		// With no saved value, the count starts at zero.
		if (ZPlayerPrefs.HasKey ("Train Count")) {
			trainCount = ZPlayerPrefs.GetInt ("Train Count");
		} 
		else {
			trainCount = 0;
		}
	}
	//------------------------------
}
