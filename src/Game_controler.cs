using UnityEngine;

public class Game_controler : MonoBehaviour
{
    public GameObject enviorment;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Done in Awake so enviorment is active before any Start in the scene runs.
    /// </summary>
    private void Awake()
    {
        enviorment.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
