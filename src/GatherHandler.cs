/*
 * Tracks nine gathered resources, each with a stock and a per-click yield, and shows them on UI
 * text. Update rebuilds a summary list and every button label each frame. GatherClick is shared by
 * all gather buttons: it picks the resource from the pressed button's tag, adds the yield at once
 * and starts the waitTime coroutine. That coroutine locks gathering for gatheringTime seconds and
 * pauses Update so its animated label survives, then restores everything and counts the gather.
 * Save and Load persist every amount and yield, the gathering time and the count through
 * ZPlayerPrefs under matching string keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GatherHandler: MonoBehaviour
{
	public Text summaryItemsText;

	public Text gatherWoodText;
	public Text gatherAnimalHideText;
	public Text gatherStoneText;
	public Text gatherHerbText;
	public Text gatherWaterText;
	public Text gatherBoneText;
	public Text gatherMeatText;
	public Text gatherSaltText;
	public Text gatherMetalText;

	public int woodClickPower;
	public int woodAmount;

	public int animalHideClickPower;
	public int animalHideAmount;

	public int stoneClickPower;
	public int stoneAmount;

	public int herbAmount;
	public int herbClickPower;

	public int waterAmount;
	public int waterClickPower;

	public int boneAmount;
	public int boneClickPower;

	public int meatAmount;
	public int meatClickPower;

	public int saltAmount;
	public int saltClickPower;

	public int metalAmount;
	public int metalClickPower;

	/// <summary>
	/// Incremented once per finished gather, at the end of waitTime, not when the click happens.
	/// </summary>
	public int gatherCount;
	/// <summary>
	/// Total lock time in seconds for one gather, split into four equal label steps; Load falls
	/// back to 6 when no value is stored.
	/// </summary>
	public float gatheringTime;
	/// <summary>
	/// One lock shared by all nine resources, so while any gather runs every click is ignored. Load
	/// does not set it, so its starting value comes from the serialized field.
	/// </summary>
	public bool canIGather;

	void Update()
	{
		// Rebuilt from the amount fields every frame while the component is enabled, so any change
		// to an amount shows up on the next frame.
		summaryItemsText.text = "Meat: "+meatAmount+"\n------\nAnimal Hide: "+animalHideAmount+"\n------\nBone: "+boneAmount+"\n------\nHerb: "+herbAmount+"\n------\nWater: "+waterAmount+"\n------\nSalt: "+saltAmount+"\n------\nStone: "+stoneAmount+"\n------\nMetal: "+metalAmount+"\n------\nWood: "+woodAmount+"\n------";

		// Each button label shows its current yield per click; these lines are skipped during a
		// gather because waitTime disables the component.
		gatherWoodText.text = "Gather Wood\n["+woodClickPower+"] Wood / Click";
		gatherAnimalHideText.text = "Gather Animal Hide\n["+animalHideClickPower+"] Animal Hide / Click";
		gatherStoneText.text = "Gather Stone\n["+stoneClickPower+"] Stone / Click";
		gatherHerbText.text = "Gather Herb\n["+herbClickPower+"] Herb / Click";
		gatherWaterText.text = "Gather Water\n["+waterClickPower+"] Water / Click";
		gatherBoneText.text = "Gather Bone\n["+boneClickPower+"] Bone / Click";
		gatherMeatText.text = "Gather Meat\n["+meatClickPower+"] Meat / Click";
		gatherSaltText.text = "Gather Salt\n["+saltClickPower+"] Salt / Click";
		gatherMetalText.text = "Gather Metal\n["+metalClickPower+"] Metal / Click";
	}

	public void GatherClick()
	{
		// The clicked button is read from the EventSystem's current selection instead of a
		// parameter, which lets every gather button call this one method.
		GameObject button = EventSystem.current.currentSelectedGameObject;
		// Tags must match these strings exactly, spaces included ("Animal Hide"); an unmatched tag
		// or a false canIGather leaves everything unchanged.
		if(button.tag == "Wood" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherWoodText));
			// The yield is credited at click time, before the wait: woodAmount 10 with
			// woodClickPower 3 becomes 13 at once.
			woodAmount += woodClickPower;
		}
		else if(button.tag == "Animal Hide" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherAnimalHideText));
			animalHideAmount += animalHideClickPower;
		}
		else if(button.tag == "Stone" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherStoneText));
			stoneAmount += stoneClickPower;
		}
		else if(button.tag == "Herb" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherHerbText));
			herbAmount += herbClickPower;
		}
		else if(button.tag == "Water" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherWaterText));
			waterAmount += waterClickPower;
		}
		else if(button.tag == "Bone" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherBoneText));
			boneAmount += boneClickPower;
		}
		else if(button.tag == "Meat" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherMeatText));
			meatAmount += meatClickPower;
		}
		else if(button.tag == "Salt" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherSaltText));
			saltAmount += saltClickPower;
		}
		else if(button.tag == "Metal" && canIGather == true)
		{
			StartCoroutine(waitTime(gatheringTime, button, gatherMetalText));
			metalAmount += metalClickPower;
		}
	}

	/// <summary>
	/// Runs one gather's cooldown: it blocks further gathering, animates the clicked button's label
	/// over four equal pauses, then unblocks and plays the click sound.
	/// </summary>
	IEnumerator waitTime(float time, GameObject gameOBJ, Text descriptionText)
	{
		// Disabling the component stops Update, which would otherwise overwrite the "Gathering"
		// label every frame; Unity keeps running coroutines of a disabled behaviour.
		enabled = false;
		canIGather = false;
		// With the default gatheringTime of 6, each of the four pauses lasts 1.5 seconds, 6
		// seconds in all.
		float timeDivided = time/4;
		gameOBJ.GetComponent<Button>().interactable = false;
		// The button's tag names the resource in the label, which gains one dot per step, for
		// example "Gathering Wood" up to "Gathering Wood...".
		descriptionText.text = "Gathering "+gameOBJ.tag;
		yield return new WaitForSeconds(timeDivided);
		descriptionText.text = "Gathering "+gameOBJ.tag+".";
		yield return new WaitForSeconds(timeDivided);
		descriptionText.text = "Gathering "+gameOBJ.tag+"..";
		yield return new WaitForSeconds(timeDivided);
		descriptionText.text = "Gathering "+gameOBJ.tag+"...";
		yield return new WaitForSeconds(timeDivided);
		// Only the clicked button was made non-interactable; the others stayed clickable but were
		// blocked by canIGather.
		gameOBJ.GetComponent<Button>().interactable = true;
		// Re-enabling lets Update replace the dotted label with the normal button text on the next
		// frame.
		enabled = true;
		canIGather = true;
		gatherCount += 1;
		// The sound manager is looked up by object name on each gather, so the scene needs an
		// object named exactly "SoundManager" carrying that component.
		GameObject.Find("SoundManager").GetComponent<SoundManager>().PlayClick();
	}

	/// <summary>
	/// Writes all twenty values; each key string must stay identical to the one Load reads, or the
	/// value is lost on the next load.
	/// </summary>
	public void Save()
	{
		ZPlayerPrefs.SetInt("Meat Amount", meatAmount);
		ZPlayerPrefs.SetInt("Animal Hide Amount", animalHideAmount);
		ZPlayerPrefs.SetInt("Bone Amount", boneAmount);
		ZPlayerPrefs.SetInt("Herb Amount", herbAmount);
		ZPlayerPrefs.SetInt("Water Amount", waterAmount);
		ZPlayerPrefs.SetInt("Salt Amount", saltAmount);
		ZPlayerPrefs.SetInt("Stone Amount", stoneAmount);
		ZPlayerPrefs.SetInt("Metal Amount", metalAmount);
		ZPlayerPrefs.SetInt("Wood Amount", woodAmount);

		ZPlayerPrefs.SetInt("Meat Click Power", meatClickPower);
		ZPlayerPrefs.SetInt("Animal Hide Click Power", animalHideClickPower);
		ZPlayerPrefs.SetInt("Bone Click Power", boneClickPower);
		ZPlayerPrefs.SetInt("Herb Click Power", herbClickPower);
		ZPlayerPrefs.SetInt("Water Click Power", waterClickPower);
		ZPlayerPrefs.SetInt("Salt Click Power", saltClickPower);
		ZPlayerPrefs.SetInt("Stone Click Power", stoneClickPower);
		ZPlayerPrefs.SetInt("Metal Click Power", metalClickPower);
		ZPlayerPrefs.SetInt("Wood Click Power", woodClickPower);

		ZPlayerPrefs.SetFloat("Gathering Time", gatheringTime);
		ZPlayerPrefs.SetInt("Gather Count", gatherCount);
		ZPlayerPrefs.Save();
	}

	/// <summary>
	/// Assigns every persisted field, replacing any inspector values. A missing key gives the
	/// fresh-game default: 0 for amounts and the count, 1 for each yield, 6 for the gathering time.
	/// </summary>
	public void Load()
	{
		if (ZPlayerPrefs.HasKey("Meat Amount"))
		{
			meatAmount = ZPlayerPrefs.GetInt("Meat Amount");
		}
		else
		{
			meatAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Animal Hide Amount"))
		{
			animalHideAmount = ZPlayerPrefs.GetInt("Animal Hide Amount");
		}
		else
		{
			animalHideAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Bone Amount"))
		{
			boneAmount = ZPlayerPrefs.GetInt("Bone Amount");
		}
		else
		{
			boneAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Herb Amount"))
		{
			herbAmount = ZPlayerPrefs.GetInt("Herb Amount");
		}
		else
		{
			herbAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Water Amount"))
		{
			waterAmount = ZPlayerPrefs.GetInt("Water Amount");
		}
		else
		{
			waterAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Salt Amount"))
		{
			saltAmount = ZPlayerPrefs.GetInt("Salt Amount");
		}
		else
		{
			saltAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Stone Amount"))
		{
			stoneAmount = ZPlayerPrefs.GetInt("Stone Amount");
		}
		else
		{
			stoneAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Metal Amount"))
		{
			metalAmount = ZPlayerPrefs.GetInt("Metal Amount");
		}
		else
		{
			metalAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Wood Amount"))
		{
			woodAmount = ZPlayerPrefs.GetInt("Wood Amount");
		}
		else
		{
			woodAmount = 0;
		}

		if (ZPlayerPrefs.HasKey("Meat Click Power"))
		{
			meatClickPower = ZPlayerPrefs.GetInt("Meat Click Power");
		}
		else
		{
			// A yield of 1 means a new game gains one unit per click for each resource.
			meatClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Animal Hide Click Power"))
		{
			animalHideClickPower = ZPlayerPrefs.GetInt("Animal Hide Click Power");
		}
		else
		{
			animalHideClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Bone Click Power"))
		{
			boneClickPower = ZPlayerPrefs.GetInt("Bone Click Power");
		}
		else
		{
			boneClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Herb Click Power"))
		{
			herbClickPower = ZPlayerPrefs.GetInt("Herb Click Power");
		}
		else
		{
			herbClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Water Click Power"))
		{
			waterClickPower = ZPlayerPrefs.GetInt("Water Click Power");
		}
		else
		{
			waterClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Salt Click Power"))
		{
			saltClickPower = ZPlayerPrefs.GetInt("Salt Click Power");
		}
		else
		{
			saltClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Stone Click Power"))
		{
			stoneClickPower = ZPlayerPrefs.GetInt("Stone Click Power");
		}
		else
		{
			stoneClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Metal Click Power"))
		{
			metalClickPower = ZPlayerPrefs.GetInt("Metal Click Power");
		}
		else
		{
			metalClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Wood Click Power"))
		{
			woodClickPower = ZPlayerPrefs.GetInt("Wood Click Power");
		}
		else
		{
			woodClickPower = 1;
		}

		if (ZPlayerPrefs.HasKey("Gathering Time"))
		{
			gatheringTime = ZPlayerPrefs.GetFloat("Gathering Time");
		}
		else
		{
			// The default 6 seconds gives four 1.5-second label steps in waitTime.
			gatheringTime = 6;
		}

		if (ZPlayerPrefs.HasKey("Gather Count"))
		{
			gatherCount = ZPlayerPrefs.GetInt("Gather Count");
		}
		else
		{
			gatherCount = 0;
		}
	}
}
