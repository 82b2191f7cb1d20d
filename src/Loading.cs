/*
 * Loading screen that requests a bottom banner ad when it starts. Once its entry animation
 * finishes, it loads scene 1 if the saved "Mode" is 2 and scene 2 otherwise.
 */
using UnityEngine;


public class Loading : GUIItemsManager 
{
	void Start() 
	{
        #region New
        Init();
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty, null);
        #endregion
	}
    #region New Stuff
    public override void OnEntryAnimationCompleted()
    {

        // GetInt returns 0 for a missing key, so a first run goes to scene 2.
        if (PlayerPrefs.GetInt("Mode") == 2)
        {
            Application.LoadLevel(1);
        }
        else
        {

            Application.LoadLevel(2);
        }
    }
    #endregion
}
