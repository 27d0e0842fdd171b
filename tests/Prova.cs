using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads a scene as the example builds it, feeds it the example's commands and reads what the
/// player would see: the printed lines, the texts and the saved values. Any fault that the engine
/// reports fails the test.
/// </summary>
public abstract class Prova : IDisposable
{
    readonly StringWriter uscita = new StringWriter(), errori = new StringWriter();
    readonly TextWriter vecchiaUscita = Console.Out, vecchiErrori = Console.Error;

    protected Prova()
    {
        Console.SetOut(uscita);
        Console.SetError(errori);
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(3);
        Scene.Registra();
    }

    public void Dispose()
    {
        Console.SetOut(vecchiaUscita);
        Console.SetError(vecchiErrori);
        Assert.Equal("", errori.ToString());
    }

    protected void Avvia(string scena, params (string chiave, int valore)[] salvati)
    {
        foreach (var (chiave, valore) in salvati) PlayerPrefs.SetInt(chiave, valore);
        Host.Start(scena);
    }

    protected static void Esegui(params string[] comandi)
    {
        foreach (var comando in comandi) Comandi.Esegui(comando);
    }

    protected string Uscita => uscita.ToString();

    /// <summary>How many times the line was printed.</summary>
    protected int Volte(string riga) => Uscita.Split(Environment.NewLine).Count(r => r == riga);

    /// <summary>Replays from the pause menu, then from the replay button: the scene loads twice more.</summary>
    protected void RigiocaDueVolte(string scena)
    {
        Esegui("tap Pausa", "wait 0.3", "tap RigiocaPausa", "wait 0.3");
        Assert.Equal(2, Volte("scene: " + scena));
        Esegui("tap Rigioca", "wait 0.5");
        Assert.Equal(3, Volte("scene: " + scena));
    }

    /// <summary>Bytes held after a full collection: a scene that stays open must not keep growing.</summary>
    protected static long Memoria() => GC.GetTotalMemory(true);

    protected static GameObject O(string nome) => GameObject.Find(nome);
    protected static string Testo(string nome) => O(nome).GetComponent<Text>().text;
    protected static Button B(string nome) => O(nome).GetComponent<Button>();
    protected static GameObject[] Palloncini() => Host.Objects().Where(o => o.name.StartsWith("Palloncino")).ToArray();
}
