using UnityEngine;

/// <summary>
/// Scrolls the material's texture by a fixed step each frame.
/// </summary>
public class OffSetManagerGoal : MonoBehaviour
{

    public float _fSpeedX;
    public float _fSpeedY;

    float mfXoffset, mfYoffset;

    public Material _mMyMaterial;

    // Use this for initialization
    void Start()
    {

        // Changes the shared material asset, so every user of it scrolls and the offset is reset
        // here on start.
        _mMyMaterial.mainTextureOffset = new Vector2(0, 0);

    }

    // Update is called once per frame
    void Update()
    {

        // Per frame, not per second, so scroll speed follows frame rate.
        mfXoffset += _fSpeedX;
        mfYoffset += _fSpeedY;

        _mMyMaterial.mainTextureOffset = new Vector2(mfXoffset, mfYoffset);
    }
}
