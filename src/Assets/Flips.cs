/*
 * Plays the FlipL animation when Tecla is pressed and FlipR when Tecla2 is pressed, each time with
 * the same optional sound.
 */
using UnityEngine;

[System.Serializable]
public class Flips : MonoBehaviour
{
    public string Tecla = "m";
    public string Tecla2 = "z";
    public AudioClip Sonido;
    public void Start()
    {
    }
    public void Update()
    {//si presiona la tecla flipea
        // GetKeyDown fires once per press, not while the key is held.
        if (Input.GetKeyDown(Tecla))
        {
            animation.Play("FlipL");

            if (Sonido)
                audio.PlayOneShot(Sonido);
        }
        if (Input.GetKeyDown(Tecla2))
        {
            animation.Play("FlipR");

            if (Sonido)
                audio.PlayOneShot(Sonido);
        }
    }

}
