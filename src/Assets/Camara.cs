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
            transform.position = new Vector3(GameObject.Find("Pelota").transform.position.x, transform.position.y, transform.position.z);
            transform.position = new Vector3(transform.position.x, GameObject.Find("Pelota").transform.position.y + 0.02f, transform.position.z);
            transform.position = new Vector3(transform.position.x, transform.position.y, GameObject.Find("Pelota").transform.position.z);
        }
    }
}
