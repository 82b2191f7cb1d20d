/*
 * On start, chooses this popup's texture from LevelManaging's arrays by the object's name, and
 * plays a sound for bonus and pole hits. LevelManaging is looked up on the object named
 * GameController, so that object must exist when this runs.
 */
using UnityEngine;

public class PopUPSelectionScript : MonoBehaviour
{
	
	
	private LevelManaging levelManager;

	// Use this for initialization
	void Start ()
	{
		levelManager = GameObject.Find("GameController").GetComponent("LevelManaging")as LevelManaging;

		if(transform.name == "BullsEye")
		{
				
		}
		else if(transform.name == "Bonoushit")
		{
			// One value from 0 to 3 picks both the texture and its matching sound, so
			// _guiBonousTexture needs four entries.
			int rndValue = Random.Range (0,4);
			gameObject.guiTexture.texture = levelManager._guiBonousTexture[rndValue];
			
			switch(rndValue)
			{
			case 0 :
				SoundManager1.Instance.PlaySFX("clean strike");
				break;
			case 1 :
				SoundManager1.Instance.PlaySFX("efx- popup- absolute thunder");
				break;
			case 2 :
				SoundManager1.Instance.PlaySFX("right on");
				break;
			case 3 :
				SoundManager1.Instance.PlaySFX("sweat strike");
				break;
			}
		}	
	
		else if(transform.name == "Goalihit")
		{
			int rndValue = Random.Range (0,3);
			gameObject.guiTexture.texture = levelManager._goalimissedTexture[0];
		
			switch(rndValue)
			{
			case 0 :
				break;
			case 1 :
				break;
			case 2 :
				break;
			}
		}
		else if(transform.name == "sidehit")
		{
			
			// 0 or 1, so sidehitTexture needs two entries.
			int rndValue = Random.Range (0,2);
			gameObject.guiTexture.texture = levelManager.sidehitTexture[rndValue];
			
			switch(rndValue)
			{
			case 0 :
				break;
			case 1 :
				break;
			}
		}
		
		else if(transform.name == "Polehit")
		{
			
			// All three outcomes play the same pole sound.
			int rndValue = Random.Range (0,3);
			gameObject.guiTexture.texture = levelManager._goalimissedTexture[0];
			
			switch(rndValue)
			{
			case 0 :
				SoundManager1.Instance.PlaySFX("Pole hit");
				break;
			case 1 :
				SoundManager1.Instance.PlaySFX("Pole hit");
				break;
			case 2 :
				SoundManager1.Instance.PlaySFX("Pole hit");
				break;
			}
		}
		
		
		else 
		{
			
			if(transform.name == "BullsEye")
			{
				
			}
			else
			{
			// Any other name gets the first _guiTexture entry.
			int rndValue =Random.Range (0,6);
			gameObject.guiTexture.texture = levelManager._guiTexture[0];
			
			switch(rndValue)
			{
			case 0 :
				break;
			case 1 :
				break;
			case 2 :
				break;
			case 3 :
				break;
			case 4 :
				break;
			case 5 :
				break;
			}
			}
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
