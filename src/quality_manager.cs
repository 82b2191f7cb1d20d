using UnityEngine;

public class quality_manager : MonoBehaviour {
	public float _ipad1deltatimechange;
	public float _ipad1maxdeltatimechange;
	public float _otheripaddeltatimechange;
	public float _otheripadmaxdeltatimechange;

	bool _stateFlag1;
	bool _stateFlag2;

	// Start is called before the first frame update
	void Start() { }
}
