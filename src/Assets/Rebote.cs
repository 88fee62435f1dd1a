/*
 * When this body hits an object tagged Bumper, MiniBumperIzquierda or MiniBumperDerecha, its x and
 * z velocity is replaced and an optional sound plays, while y velocity stays as it was.
 */
using UnityEngine;

[System.Serializable]
public class Rebote : MonoBehaviour
{
    public AudioClip sonidoBumper1;
    public AudioClip sonidoBumper2;

    public void OnCollisionEnter(Collision collision)
    {//si colisiona con algun bumper lo hace rebotar en una direccion determinada 
        //dependiendo de su posicion
        if (collision.gameObject.tag == "Bumper")
        {
            // The direction comes from the offset between the bumper's centre and this object,
            // scaled by the current speed plus a base; for example, an x offset of 0.5 with x
            // velocity 1 gives 0.5*(9+1)*2 = 10.
            rigidbody.velocity = new Vector3((transform.position.x - collision.gameObject.transform.position.x) * (9 + rigidbody.velocity.x) * 2, rigidbody.velocity.y, (transform.position.z - collision.gameObject.transform.position.z) * (5 + rigidbody.velocity.z) * 2);

            if (sonidoBumper1)
                audio.PlayOneShot(sonidoBumper1);
        }


        if (collision.gameObject.tag == "MiniBumperIzquierda")
        {
            // Adds 0.05, then negates and multiplies by 7, so a velocity of (1, y, 2) becomes
            // (-7.35, y, -14.35).
            rigidbody.velocity = new Vector3(-(0.05f + rigidbody.velocity.x) * 7, rigidbody.velocity.y, -(0.05f + rigidbody.velocity.z) * 7);
            if (sonidoBumper2)
                audio.PlayOneShot(sonidoBumper2);
        }
        if (collision.gameObject.tag == "MiniBumperDerecha")
        {
            // Keeps the sign of x and flips z.
            rigidbody.velocity = new Vector3((0.05f + rigidbody.velocity.x) * 7, rigidbody.velocity.y, -(0.05f + rigidbody.velocity.z) * 7);
            if (sonidoBumper2)
                audio.PlayOneShot(sonidoBumper2);
        }

    }
}
