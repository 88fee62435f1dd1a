using UnityEngine;

[System.Serializable]
public class GameOver : MonoBehaviour
{
    public AudioClip sonidoDerrota;
    private bool derrota = false;
    private float tiempo;

    GameObject pelota;
    Camara camara;
    public void OnCollisionEnter(Collision collision)
    {//si la pelota colisiona se hacen los sonidos y se acomoda la pelota y la camara
        // Only objects tagged "Pelota" start the countdown; pelota keeps the last one hit.
        if (collision.gameObject.tag == "Pelota")
        {
            pelota = collision.gameObject;
            audio.PlayOneShot(sonidoDerrota);
            derrota = true;
        }
    }
    public void Awake()
    {//encuentra el escript de la camara y lo guarda en la variable camara(de este script)
        // A Camara must exist in the scene before Update resets it.
        camara = (Camara) FindObjectOfType(typeof(Camara));
    }

    public void Update()
    {
        if (derrota)
            tiempo += Time.deltaTime;

        // tiempo grows only while derrota is set; clearing both lets the next hit restart the
        // countdown.
        if (tiempo > 2)
        {
            camara.vivo = false;
            pelota.transform.localPosition = new Vector3(-7.91f, 2.04f, 2.54f);
            tiempo = 0;
            derrota = false;
        }
    }
}
