// Hace la parte del reproductor de Unity: arma la escena "pin ball", le manda los mensajes
// de Unity y convierte las líneas escritas en clics, teclas, choques y esperas.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds the pin ball scene and then drives it from text read on standard input, one command per
/// line, until input ends. Construir empties the shared static GameObject.escena, creates every
/// object with its scripts and sounds, and sends Awake and then Start to them. Atender either runs
/// frames through Cuadro, which sends Update to every object, or sends a mouse or collision message
/// to a named object, or prints an object's transform. Time.deltaTime and Input.teclaAbajo are
/// static values that the scripts read during those frames. Application.LoadLevel calls back into
/// Construir, so a script can rebuild the scene in the middle of a frame.
/// </summary>
public static class Jugador
{
    public static void Main()
    {
        // Each frame counts as 0.02 seconds, so "wait 1" runs about 50 frames.
        Time.deltaTime = 0.02f;
        // The requested scene name is ignored, so any LoadLevel rebuilds this same scene.
        Application.cargarEscena = nombre => Construir();
        Construir();
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            var palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Every command needs a second word, so blank lines and one-word lines are skipped
            // without output.
            if (palabras.Length > 1)
                Atender(palabras);
        }
    }

    // arma la escena "pin ball" de nuevo, sin los objetos de antes
    static void Construir()
    {
        // The GameObject constructor adds itself to escena, so without this a reload would keep
        // the old objects and Find would return them first.
        GameObject.escena.Clear();
        Objeto("Camara", 0, 10, -10).AddComponent<Camara>();
        var pelota = Objeto("Pelota", 1, 1, 1);
        pelota.tag = "Pelota";
        pelota.AddComponent<Rigidbody>();
        pelota.AddComponent<AudioSource>();
        var rebote = pelota.AddComponent<Rebote>();
        rebote.sonidoBumper1 = Sonido("sonidoBumper1");
        rebote.sonidoBumper2 = Sonido("sonidoBumper2");
        Objeto("Bumper", 0, 1, 5).tag = "Bumper";
        Objeto("MiniBumperIzquierda", -3, 1, -4).tag = "MiniBumperIzquierda";
        Objeto("MiniBumperDerecha", 3, 1, -4).tag = "MiniBumperDerecha";
        var botonStart = Objeto("BotonStart");
        botonStart.transform.localScale = new Vector3(0.2f, 0.1f, 0.1f);
        botonStart.AddComponent<AudioSource>();
        botonStart.AddComponent<BotonStart>().moneda = Sonido("moneda");
        var botonSalir = Objeto("BotonSalir");
        botonSalir.transform.localScale = new Vector3(0.2f, 0.1f, 0.1f);
        botonSalir.AddComponent<BotonSalir>();
        var flips = Objeto("Flips");
        flips.AddComponent<Flips>().Sonido = Sonido("Sonido");
        flips.AddComponent<Animation>();
        flips.AddComponent<AudioSource>();
        var gameOver = Objeto("GameOver");
        gameOver.AddComponent<GameOver>().sonidoDerrota = Sonido("sonidoDerrota");
        gameOver.AddComponent<AudioSource>();
        Objeto("Espera").AddComponent<Espera>();
        Objeto("Pausa").AddComponent<Pausa>();
        // como Unity: primero Awake en todos, después Start
        foreach (var g in GameObject.escena)
            g.SendMessage("Awake");
        foreach (var g in GameObject.escena)
            g.SendMessage("Start");
    }

    /// <summary>
    /// Creation order is also the order of Awake, Start and Update, and the order Find searches.
    /// </summary>
    static GameObject Objeto(string nombre, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(nombre);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>
    /// Only the name matters, because PlayOneShot prints it.
    /// </summary>
    static AudioClip Sonido(string nombre) => new AudioClip { name = nombre };

    static void Atender(string[] p)
    {
        if (p[0] == "wait")
        {
            // The loop adds float steps, so the frame count is only about seconds divided by 0.02.
            // A zero or negative time runs no frames, and text that is not a number throws.
            for (float t = 0; t < float.Parse(p[1], CultureInfo.InvariantCulture); t += Time.deltaTime)
                Cuadro();
            return;
        }
        if (p[0] == "key")
        {
            // The key is down for exactly one frame, because it is cleared before the next
            // command.
            Input.teclaAbajo = p[1];
            Cuadro();
            Input.teclaAbajo = null;
            return;
        }
        // An unknown name prints "no object" and skips the line, and so does a known name with an
        // unknown command.
        var g = Buscar(p[1]);
        if (!g)
            return;
        if (p[0] == "click")
            g.SendMessage("OnMouseDown");
        if (p[0] == "over")
            g.SendMessage("OnMouseOver");
        if (p[0] == "exit")
            g.SendMessage("OnMouseExit");
        // If the second object is missing, only its "no object" line is printed and no collision
        // is sent.
        if (p[0] == "hit" && p.Length > 2 && Buscar(p[2]))
            g.SendMessage("OnCollisionEnter", new Collision { gameObject = Buscar(p[2]) });
        if (p[0] == "show")
        {
            var cuerpo = g.GetComponent<Rigidbody>();
            // Velocity is shown only for objects that have a Rigidbody.
            Console.WriteLine(g.name + " position " + Texto(g.transform.position) + " scale " + Texto(g.transform.localScale)
                + (cuerpo ? " velocity " + Texto(cuerpo.velocity) : ""));
        }
    }

    // un cuadro: Update en todos los objetos
    static void Cuadro()
    {
        // The snapshot is needed because an Update can reload the scene, and changing the live
        // list during foreach would throw. Objects left in the snapshot still get Update after
        // such a reload.
        foreach (var g in GameObject.escena.ToArray())
            g.SendMessage("Update");
    }

    static GameObject Buscar(string nombre)
    {
        var g = GameObject.Find(nombre);
        if (!g)
            Console.WriteLine("no object " + nombre);
        return g;
    }

    /// <summary>
    /// "0.##" rounds to two decimals and drops trailing zeros, giving (1, 1.02, 1) instead of
    /// (1.00, 1.02, 1.00).
    /// </summary>
    static string Texto(Vector3 v) =>
        string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
}
