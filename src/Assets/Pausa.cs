/*
 * Checks each frame for an Escape press and then loads the scene named pin ball.
 */
using UnityEngine;

[System.Serializable]
public class Pausa : MonoBehaviour
{
    public void Start()
    {
    }
    public void Update()
    {
        if (Input.GetKeyDown("escape"))
            Application.LoadLevel("pin ball");
    }

}
