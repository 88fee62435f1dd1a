/*
 * Each test feeds command lines to Jugador.Main and compares the full console output with the
 * expected text. Main rebuilds the scene on entry, so every run starts from the same objects.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// una prueba por trabajo, con las líneas que lee el jugador; todas en una clase,
// así ninguna corre junto a otra (la escena es estática)
public class Trabajos
{
    /// <summary>
    /// This is the show line for the ball at its built position and scale, with the velocity
    /// appended in each test.
    /// </summary>
    const string Pelota = "Pelota position (1, 1, 1) scale (1, 1, 1) velocity ";

    /// <summary>
    /// Console input and output are redirected for the whole process. Main returns when the reader
    /// runs out of lines.
    /// </summary>
    static string Jugar(string lineas)
    {
        var salida = new StringWriter();
        Console.SetOut(salida);
        Console.SetIn(new StringReader(lineas));
        Jugador.Main();
        return salida.ToString();
    }

    [Fact]
    public void EmpezarLlevaLaCamaraALaPelota()
    {
        // The camera is expected to stay put 2.2 s after start, and to be at the ball's x and z
        // with y 1.02 by 0.2 s later.
        Assert.Equal("BotonStart plays moneda\nCamara position (0, 10, -10) scale (1, 1, 1)\n"
            + "Camara position (1, 1.02, 1) scale (1, 1, 1)\n",
            Jugar("click BotonStart\nwait 2.2\nshow Camara\nwait 0.2\nshow Camara"));
    }

    [Fact]
    public void BotonesCrecenYVuelven()
    {
        // Five overs and three overs both give (0.32, 0.1, 0.22), so growth stops within three
        // calls. Exit restores the built scale.
        Assert.Equal("BotonStart position (0, 0, 0) scale (0.32, 0.1, 0.22)\nBotonSalir position (0, 0, 0) scale (0.32, 0.1, 0.22)\n"
            + "BotonStart position (0, 0, 0) scale (0.2, 0.1, 0.1)\nBotonSalir position (0, 0, 0) scale (0.2, 0.1, 0.1)\n",
            Jugar("over BotonStart\nover BotonStart\nover BotonStart\nover BotonStart\nover BotonStart\n"
                + "over BotonSalir\nover BotonSalir\nover BotonSalir\nshow BotonStart\nshow BotonSalir\n"
                + "exit BotonStart\nexit BotonSalir\nshow BotonStart\nshow BotonSalir"));
    }

    [Fact]
    public void Salir()
    {
        // The unknown name only prints a line, and the run goes on to the exit button.
        Assert.Equal("no object Nadie\nquit\n", Jugar("click Nadie\nclick BotonSalir"));
    }

    [Fact]
    public void FlipsConMYZ()
    {
        // "m" prints nothing, "z" plays FlipL and "x" plays FlipR, each with the same sound.
        Assert.Equal("Flips animates FlipL\nFlips plays Sonido\nFlips animates FlipR\nFlips plays Sonido\n",
            Jugar("key m\nwait 0.1\nkey z\nkey x"));
    }

    [Fact]
    public void BumpersHacenRebotar()
    {
        // Each bumper sets a new velocity. A hit from the camera plays nothing and leaves the
        // velocity unchanged.
        Assert.Equal("Pelota plays sonidoBumper1\n" + Pelota + "(18, 0, -40)\n"
            + "Pelota plays sonidoBumper2\n" + Pelota + "(-126.35, 0, 279.65)\n"
            + "Pelota plays sonidoBumper2\n" + Pelota + "(-884.1, 0, -1957.9)\n"
            + Pelota + "(-884.1, 0, -1957.9)\n",
            Jugar("hit Pelota Bumper\nshow Pelota\nhit Pelota MiniBumperIzquierda\nshow Pelota\n"
                + "hit Pelota MiniBumperDerecha\nshow Pelota\nhit Pelota Camara\nshow Pelota"));
    }

    [Fact]
    public void GameOverDevuelveLaPelota()
    {
        Assert.Equal("BotonStart plays moneda\nGameOver plays sonidoDerrota\n"
            + Pelota + "(0, 0, 0)\n"
            + "Pelota position (-7.91, 2.04, 2.54) scale (1, 1, 1) velocity (0, 0, 0)\n"
            + "Camara position (-7.91, 2.06, 2.54) scale (1, 1, 1)\n",
            Jugar("click BotonStart\nwait 2.4\nhit GameOver Camara\nwait 2.1\nhit GameOver Pelota\n"
                + "wait 1.9\nshow Pelota\nwait 0.2\nshow Pelota\nshow Camara"));
        // Besides the output, game over must leave the camera's vivo flag false.
        Assert.False(GameObject.Find("Camara").GetComponent<Camara>().vivo);
    }

    [Fact]
    public void EsperaSeMueve()
    {
        // Espera stays at the origin for 6.9 s, then jumps and moves only along z afterwards.
        Assert.Equal("Espera position (0, 0, 0) scale (1, 1, 1)\nEspera position (-30, 14.98, -35) scale (1, 1, 1)\n"
            + "Espera position (-30, 14.98, -21) scale (1, 1, 1)\n",
            Jugar("wait 6.9\nshow Espera\nwait 0.2\nshow Espera\nwait 9\nshow Espera"));
    }

    [Fact]
    public void EscapeEmpiezaDeNuevo()
    {
        // Escape after start reloads the scene. The camera and Espera are back at their built
        // positions, and the camera stays still because start is not clicked again.
        Assert.Equal("BotonStart plays moneda\nload level pin ball\nCamara position (0, 10, -10) scale (1, 1, 1)\n"
            + "Espera position (0, 0, 0) scale (1, 1, 1)\nCamara position (0, 10, -10) scale (1, 1, 1)\n",
            Jugar("click BotonStart\nwait 8\nkey escape\nshow Camara\nshow Espera\nwait 2.4\nshow Camara"));
    }
}
