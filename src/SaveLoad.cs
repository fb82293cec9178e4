/*
 * Coordinates saving and loading for seven game handlers and toggles the menu with Escape. Start
 * sets up ZPlayerPrefs and loads every handler, and a coroutine saves them all on a timer with a
 * brief on-screen notice. Quitting saves again, and Reset wipes storage and reloads the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SaveLoad: MonoBehaviour
{
	public GameHandler gameHandler;
	public GatherHandler gatherHandler;
	public CraftHandler craftHandler;
	public ShopHandler shopHandler;
	public TrainHandler trainHandler;
	public ExpeditionHandler expeditionHandler;
	public DungeonHandler dungeonHandler;
	public GameObject menuPanel;

	public Text saveText;
	public Text versionText;

	void Start()
	{
		// Must run before the Load calls below, which read their values through ZPlayerPrefs.
		ZPlayerPrefs.Initialize("YOUR_PASSWORD", "YOUR_SALT");

		gameHandler.Load();
		gatherHandler.Load();
		craftHandler.Load();
		shopHandler.Load();
		trainHandler.Load();
		expeditionHandler.Load();
		dungeonHandler.Load();
		StartCoroutine(BlinkStatus());

		versionText.text = "Version: " + Application.version;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (menuPanel.activeInHierarchy)
            {
                menuPanel.SetActive(false);
            }
            else
            {
                menuPanel.SetActive(true);
            }
        }
	}

	IEnumerator BlinkStatus()
	{
		// Waits one frame before the save loop begins.
		yield return null;
		while (true)
		{
      // Each cycle waits 200 seconds, saves, then shows the notice for 3 seconds, so saves happen
      // every 203 seconds.
      yield return new WaitForSeconds(200f);
			gameHandler.Save();
			gatherHandler.Save();
			craftHandler.Save();
			shopHandler.Save();
			trainHandler.Save();
			expeditionHandler.Save();
			dungeonHandler.Save();

			saveText.gameObject.SetActive(true);
			yield return new WaitForSeconds(3f);
			saveText.gameObject.SetActive (false);
		}
	}

	public void Reset()
	{
		GameObject.Find("SoundManager").GetComponent<SoundManager>().StopAllMusic();
		// When MainScene reloads, Start runs again and each handler's Load finds no keys, so it
		// falls back to its defaults.
		ZPlayerPrefs.DeleteAll();
		SceneManager.LoadScene("MainScene");
	}

	public void SaveAndExit()
	{
		// Quitting triggers OnApplicationQuit below, which does the saving.
		Application.Quit();
	}

	void OnApplicationQuit()
	{
		gameHandler.Save();
		gatherHandler.Save();
		craftHandler.Save();
		shopHandler.Save();
		trainHandler.Save();
		expeditionHandler.Save();
		dungeonHandler.Save();
	}
}
