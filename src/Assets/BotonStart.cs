/*
 * A start button: a click plays an optional coin sound and starts a timer. After 2.3 seconds the
 * timer clears the menu flag on the scene's Camara, and that camera then begins following the
 * ball. Hovering enlarges the button.
 */
using UnityEngine;

[System.Serializable]
public class BotonStart : MonoBehaviour
{
    public string escenario;
    private bool iniciar = false;
    private float tiempo = 0;

    public Camara camara;

    public AudioClip moneda;

    public void Awake()
    {//encuentra el script de Camara y lo guarda en la variable camara(de este script)
        camara =(Camara) FindObjectOfType(typeof(Camara));
    }

    public void OnMouseDown()
    {
        if (moneda)
                audio.PlayOneShot(moneda);
        iniciar = true;
    }
    public void Update()
    {
        if (iniciar)
            tiempo += Time.deltaTime;

        // The timer never resets, so after the delay this flag is set again on every frame.
        if (tiempo > 2.3f)
            camara.menu = false;

    }
    public void OnMouseOver()
    {
        if (transform.localScale.x < 0.3f)
        {
            transform.localScale = new Vector3(transform.localScale.x + 0.03f, transform.localScale.y, transform.localScale.z + 0.03f);
        }
    }
    public void OnMouseExit()
    {
        transform.localScale = new Vector3(0.2f, transform.localScale.y, 0.1f);
    }
}
