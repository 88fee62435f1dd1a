// Reemplazo del motor Unity (stand-in): solo lo que llaman los scripts y el jugador de example/.
// No dibuja ni simula física: los cuadros, las teclas y los choques los pone el anfitrión.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // un objeto vale true cuando está puesto
        public static implicit operator bool(Object o) => o is not null;

        // el primer script de esa clase entre los objetos de la escena
        public static Object FindObjectOfType(Type type) =>
            GameObject.escena.SelectMany(g => g.componentes).FirstOrDefault(type.IsInstanceOfType);
    }

    public class GameObject : Object
    {
        // los objetos de la escena cargada; el anfitrión la vacía al cargar otra
        public static List<GameObject> escena = new List<GameObject>();
        public List<Component> componentes = new List<Component>();
        public string tag;
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            escena.Add(this);
        }

        public static GameObject Find(string name) => escena.FirstOrDefault(g => g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var componente = new T { gameObject = this };
            componentes.Add(componente);
            return componente;
        }

        public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

        // llama al método público de ese nombre en cada script del objeto
        public void SendMessage(string methodName, object value = null)
        {
            // Only public methods are reached here, and nothing is said when no script has one;
            // Unity also calls private methods and by default logs an error when nothing receives
            // the message.
            foreach (var c in componentes)
                c.GetType().GetMethod(methodName)?.Invoke(c, value == null ? null : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        // como en Unity 4: el componente de esa clase en el mismo objeto
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Animation animation => gameObject.GetComponent<Animation>();
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);

        // sin padres, la posición local es la posición
        public Vector3 localPosition { get => position; set => position = value; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine(gameObject.name + " plays " + clip.name);
    }

    public class Animation : Component
    {
        public void Play(string animation) => Console.WriteLine(gameObject.name + " animates " + animation);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public static class Time
    {
        // lo pone el anfitrión en cada cuadro
        public static float deltaTime;
    }

    public static class Input
    {
        // la tecla que bajó en este cuadro; el anfitrión la pone y la borra
        public static string teclaAbajo;

        public static bool GetKeyDown(string name) => name == teclaAbajo;
    }

    public static class Application
    {
        // el anfitrión arma de nuevo la escena pedida
        public static Action<string> cargarEscena;

        public static void Quit() => Console.WriteLine("quit");

        public static void LoadLevel(string name)
        {
            Console.WriteLine("load level " + name);
            cargarEscena(name);
        }
    }
}
