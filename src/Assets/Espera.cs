/*
 * A timer that moves its object to one local position between 7 and 14 seconds after start, then
 * moves it to another position once, after 16 seconds.
 */
using UnityEngine;

[System.Serializable]
public class Espera : MonoBehaviour
{
    public float espera = 0;
    public bool nomas = false;
    public void Start()
    {
    }


    public void Update()
    {

        espera += Time.deltaTime;

        if (espera < 14 && espera > 7)
            transform.localPosition = new Vector3(-30, 14.98f, -35);

        if (espera > 16 && !nomas)
        {
            transform.localPosition = new Vector3(-30, 14.98f, -21);
            nomas = true;
        }
    }
}
