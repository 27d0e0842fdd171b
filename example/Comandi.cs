// The commands the example reads: wait, tap, hold, key escape and show (see the README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Comandi
{
    public static void Esegui(string riga)
    {
        // Everything from the first '#' on is dropped, so a line that holds only a comment splits
        // to no words and does nothing.
        int commento = riga.IndexOf('#');
        if (commento >= 0) riga = riga.Substring(0, commento);
        // A null separator array splits on any whitespace, and empty entries are removed, so runs
        // of spaces or tabs count as one.
        var parole = riga.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (parole.Length == 0) return;
        // Each argument becomes a number, or NaN when it does not parse. Parsing uses the
        // invariant culture, so "1.5" reads the same in every locale. A name such as "Gioca" gives
        // NaN, which fails the numeric tap case and lets the named one match.
        var n = parole.Skip(1).Select(p => float.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
        switch (parole[0])
        {
            case "wait" when n.Length == 1 && !float.IsNaN(n[0]):
                Aspetta(n[0]);
                return;
            case "tap" when n.Length >= 2 && n.Length <= 3 && !n.Any(float.IsNaN):
                // The optional count is truncated by the cast. Each tap holds for 2 frames and
                // then waits 2, so "tap 540 960 3" takes 12 frames.
                for (int i = 0; i < (n.Length == 3 ? (int)n[2] : 1); i++)
                {
                    Tocca(n[0], n[1], 2 / 60f);
                    Aspetta(2 / 60f);
                }
                return;
            // This is reached only when the numeric tap fails, so "tap 5" looks for an object
            // named "5".
            case "tap" when parole.Length == 2:
                Tocca(parole[1]);
                return;
            case "hold" when n.Length == 3 && !n.Any(float.IsNaN):
                Tocca(n[0], n[1], n[2]);
                return;
            case "key" when parole.Length == 2 && parole[1] == "escape":
                Host.Escape();
                Host.Frame();
                return;
            case "show" when parole.Length == 1:
                Mostra();
                return;
        }
        // A known command whose guard fails also ends here and is reported as unknown.
        Console.WriteLine("unknown command: " + riga.Trim());
    }

    /// <summary>Frames of 1/60 s.</summary>
    public static void Aspetta(float secondi)
    {
        // Durations round to whole frames: 0.5 s is 30 frames, and 0.005 s is none.
        for (int i = 0; i < Math.Round(secondi * 60); i++) Host.Frame();
    }

    /// <summary>A finger kept at the pixel x, y for that long, starting with a Began touch.</summary>
    static void Tocca(float x, float y, float secondi)
    {
        // There is at least one frame, so a zero or very short hold still sends the Began touch.
        for (int i = 0; i < Math.Max(1, Math.Round(secondi * 60)); i++)
        {
            Host.Touch(new Vector2(x, y), i == 0 ? TouchPhase.Began : TouchPhase.Stationary);
            Host.Frame();
        }
    }

    /// <summary>A button of that name is clicked; any other object is tapped in the world.</summary>
    static void Tocca(string nome)
    {
        var oggetto = GameObject.Find(nome);
        if (!oggetto)
        {
            Console.WriteLine("no object named " + nome);
            return;
        }
        var bottone = oggetto.GetComponent<Button>();
        if (bottone) Host.Click(bottone);
        else Host.Tap(oggetto);
        Host.Frame();
    }

    static void Mostra()
    {
        foreach (var o in Host.Objects())
        {
            var testo = o.GetComponent<Text>();
            var sprite = o.GetComponent<SpriteRenderer>();
            var t = o.transform;
            Console.WriteLine(testo
                ? $"{o.name}: {testo.text}"
                : FormattableString.Invariant($"{o.name} at ({t.position.x:0.##}, {t.position.y:0.##}) scale {t.localScale.x:0.###}{(sprite && sprite.sprite ? " sprite " + sprite.sprite.name : "")}"));
        }
    }
}
