/*
 * Reports earned achievements to the external interface once, when the component starts. Start
 * calls Achievement, which does nothing unless the stored CashPlay flag is 1. It then checks seven
 * stored flags in order, and for each one set to 1 it sends a Send_Achievement request whose
 * argument is that achievement's number as a string.
 */
using UnityEngine;
using engine;


public class AchievementStatus : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Achievement();

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	public void Achievement()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install sends nothing. The
		// flags are not cleared after sending, so every later start resends each earned
		// achievement.
		if(PlayerPrefs.GetInt("CashPlay") == 1)
		{
			if(PlayerPrefs.GetInt("FirstAchiveMentCom") == 1)
			{
				
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "1" , null);
				
			}
			if(PlayerPrefs.GetInt("SecondAchievement") == 1)
			{

				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "2" , null);
				
				
			}
			if(PlayerPrefs.GetInt("ThirdAchiveMentCom") == 1)
			{

				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "3" , null);
				
				
			}
			if(PlayerPrefs.GetInt("FourthAchievement") == 1)
			{
				
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "4" , null);
				
				
			}
			if(PlayerPrefs.GetInt("FifthAchiveMentCom") == 1)
			{
				
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "5" , null);
				
				
			}
			if(PlayerPrefs.GetInt("SixthAchievement") == 1)
			{

				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "6" , null);
				
				
			}
			if(PlayerPrefs.GetInt("SeventhAchiveMentCom") == 1)
			{

				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Achievement , "7" , null);
				
				
			}
		}
	}
	
	
}
