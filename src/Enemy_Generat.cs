using UnityEngine;

public class Enemy_Generat : MonoBehaviour
{

    /// <summary>
    /// Only holds an enemy reference. Start and Update are empty.
    /// </summary>
    public GameObject enemy;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
