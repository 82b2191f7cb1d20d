/*
 * Pause and resume screen that chooses the background texture and fixes the background's entry and
 * exit animation scales in Awake, then runs Init in Start. Awake runs first, so the background is
 * configured before Init. Selection events are checked against the Settled state.
 */
using UnityEngine;


public class OnPauseAndResume : GUIItemsManager {

    public Texture2D _Iphone4Texture;
    public Texture2D _Iphone5Texture;
    public GUITexture _BGImage;

    void Awake()
    {
        // Passed true, so the iPhone 4 texture and a 1.01 by 1.13 scale are used.
        SetSizeAccordingToIphoneGeneration(true);
    }
	void Start() 
    {
        #region New
        Init();
        #endregion
	}

    #region New Overridden Functions
    public void OnSubScreenSelectedEvent(GUIItem item)
    {

        if (meState != eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            return;
        }

    }    

	 public override void OnSelectedEvent(GUIItem item)
    {
		#region Main menu
        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
        {


        }
        #endregion
    }


    public override void OnEntryAnimationCompleted()
    {
        

    }
    #endregion

    /// <summary>
    /// Start and end scales are set equal on both animations, so neither one changes the
    /// background's size. The background must carry MenuItemEntryAnim and MenuItemExitAnim, or
    /// GetComponent returns null and the assignment throws.
    /// </summary>
    private void SetSizeAccordingToIphoneGeneration(bool isIphone4)
    {
        if (isIphone4)
        {
            _BGImage.texture = _Iphone4Texture;
            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2(1.01f, 1.13f);
            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2(1.01f, 1.13f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2(1.01f, 1.13f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2(1.01f, 1.13f);
        }
        else
        {
            _BGImage.texture = _Iphone5Texture;
            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._StartScale = new Vector2(1.01f, 1.05f);
            _BGImage.gameObject.GetComponent<MenuItemEntryAnim>()._EndScale = new Vector2(1.01f, 1.05f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._StartScale = new Vector2(1.01f, 1.05f);
            _BGImage.gameObject.GetComponent<MenuItemExitAnim>()._EndScale = new Vector2(1.01f, 1.05f);
            
        }
    }


}
