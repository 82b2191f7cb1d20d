using UnityEngine;

public class Timeleft : MonoBehaviour
{
    private GameObject challengeTimeText;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
