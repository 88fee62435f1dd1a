/*
 * Holds flags that other scripts change; once the start button clears menu, the camera follows the
 * object named Pelota every frame.
 */
using UnityEngine;

[System.Serializable]
public class Camara : MonoBehaviour
{
    public bool menu = true;
    public bool vivo = true;
    public void Start()
    {

    }

    public void Update()
    {
        if (!menu)
        {
            //las funciones de seguir-------------------------------
            Vector3 pelota = GameObject.Find("Pelota").transform.position;
            // Sits 0.02 above the ball's position.
            transform.position = new Vector3(pelota.x, pelota.y + 0.02f, pelota.z);
        }
    }
}
