/*
 * Quits the application when clicked, and grows while the pointer hovers over it, going back to a
 * fixed size when the pointer leaves.
 */
using UnityEngine;

[System.Serializable]
public class BotonSalir : MonoBehaviour
{
    public void OnMouseDown()
    {
        Application.Quit();
    }
    public void OnMouseOver()
    {
        if(transform.localScale.x < 0.3f)
        {
            // Grows 0.06 each frame until x passes 0.3, for example 0.2 to 0.26 to 0.32, and then
            // stops.
            transform.localScale = new Vector3(transform.localScale.x + 0.06f, transform.localScale.y, transform.localScale.z + 0.06f);
        }
    }
    public void OnMouseExit()
    {
        transform.localScale = new Vector3(0.2f, transform.localScale.y, 0.1f);
    }
}
