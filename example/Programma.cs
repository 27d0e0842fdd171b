// Does Unity's part: registers the scenes built in code, loads the first one and reads commands
// from standard input, one a line.
using System;
using UnityEngine;

public static class Programma
{
    public static void Main(string[] args)
    {
        Scene.Registra();
        Host.Start(args.Length > 0 ? args[0] : "Lingue");
        string riga;
        while ((riga = Console.ReadLine()) != null)
            Comandi.Esegui(riga);
    }
}
