/*
 * Shows the end-of-cup screen. It asks for an app rating until the callback records a result, and
 * returns to scene 0 when MainMenu is chosen.
 */
using UnityEngine;

public class WorldCupEvent : GUIItemsManager {
	public GUIText _winText;

	// Start is called before the first frame update
	void Start() {
		Init();

		// RateApp is set to 1 only by OnRateAppResult, so the request is sent again on every Start
		// until a RateApplication result comes back.
		if (PlayerPrefs.GetInt("RateApp") != 1) {
			// Send Request to Rate Application..
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication, string.Empty, OnRateAppResult);
		}
	}

	// Update is called once per frame
	void Update() { }

	//-------------------------------------------------------------------------

	public override void OnSelectedEvent(GUIItem item) {
		// MainMenu is handled only after the screen has settled.
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null) {
			if (item.name == "MainMenu") {
				Application.LoadLevel(0);
			}
		}
	}

	//-------------------------------------------------------------------------

	private void OnRateAppResult(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus) {
		switch (reqType) {
			case eEXTERNAL_REQ_TYPE.RateApplication:
				PlayerPrefs.SetInt("RateApp", 1);
				break;
		}
	}

	//-------------------------------------------------------------------------
}
