using UnityEngine;

public class PlayerSitAndExit : MonoBehaviour
{
    GameObject player;
    Animator anim;
    GameObject playerCharacter;

    void Start()
    {
        // timeScale is global and outlives scene loads, so any earlier pause is cleared here.
        Time.timeScale = 1f;     //Time Scale Normal
        player = GameObject.FindGameObjectWithTag("Player");
        playerCharacter = GameObject.FindGameObjectWithTag("PlayerCharacter");
        anim = playerCharacter.GetComponent<Animator>();
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider col)       // Bir nesne tetikleyici alana girdiğinde gerçekleşecek işlemler fonksiyonu
    {
        // Only the tagged character starts the animation; other colliders entering are ignored.
        if (col.gameObject.tag == "PlayerCharacter")
        {
            anim.SetBool("EnterCar", true);          //playercharacterin enter car animasyonu devreye girer
        }
    }
}
