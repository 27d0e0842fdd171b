/*
 * Plays the traffic-light mode, where one balloon appears at a time and must be popped only when
 * its colour matches the lit light. Acceso turns the light's sprite name into the name of the
 * matching balloon, and FinoAlProssimo uses a change in the score text as the sign that the next
 * balloon has appeared. Tests check scoring by round, spawn timing, ending on a wrong or missed
 * balloon, and pause.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SemaforoTest : Prova
{
    /// <summary>The balloon that the lit light asks for: light 0 Palloncino1, 1 Palloncino4, 2 Palloncino5.</summary>
    static string Acceso() => "Palloncino" + "145"[O("Semaforo").GetComponent<SpriteRenderer>().sprite.name[4] - '0'] + "Semaforo(Clone)";

    /// <summary>Frames until the points change, i.e. until the next balloon.</summary>
    static int FinoAlProssimo()
    {
        string punti = Testo("Punteggio");
        int fotogrammi = 0;
        while (Testo("Punteggio") == punti && fotogrammi++ < 200) Host.Frame();
        // Returns the frames counted; if the text never changes, the post-increment on the failing
        // check makes the result 201 after 200 frames.
        return fotogrammi;
    }

    [Fact]
    public void UnPalloncinoAllaVoltaARound()
    {
        Avvia("Semaforo", ("lingua", 1));
        Esegui("wait 0.017");
        var visti = new List<string>();
        var intervalli = new List<int>();
        for (int n = 1; n <= 14; n++)
        {
            var palloncino = Assert.Single(Palloncini());
            visti.Add(palloncino.name);
            // The score counts balloons shown: n while the nth balloon is on screen up to 12, then
            // 2 more for each one, so the 13th shows 14 and the 14th shows 16.
            Assert.Equal("Punti=" + (n <= 12 ? n : 12 + 2 * (n - 12)), Testo("Punteggio"));
            Assert.Equal(n <= 12 ? "Round: 1" : "Round: 2", Testo("Round"));
            // Only the balloon matching the lit light is tapped; the others are left to go, which
            // does not end the game.
            if (palloncino.name == Acceso())
            {
                int scoppi = Volte("sound: Scoppio");
                Esegui("tap " + palloncino.name);
                Assert.Equal(scoppi + 1, Volte("sound: Scoppio"));
                Assert.True(O("Scoppio(Clone)"));
                Assert.Empty(Palloncini());
            }
            if (n < 14) intervalli.Add(FinoAlProssimo());
        }
        // Each group of six balloons in a round holds six different ones.
        Assert.Equal(6, visti.Take(6).Distinct().Count());
        Assert.Equal(6, visti.Skip(6).Take(6).Distinct().Count());
        // The gap before the seventh balloon is about 120 frames; in round 2, before the 14th, it
        // shrinks to about 108.
        Assert.InRange(intervalli[5], 119, 121);
        Assert.InRange(intervalli[12], 107, 109);
        Assert.Equal(1, Volte("sound: Apparizioni"));
        Assert.DoesNotContain("sound: Perso", Uscita);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void UnColoreSbagliatoOUnoMancatoFinisconoLaPartita(bool sbagliato)
    {
        Avvia("Semaforo");
        Esegui("wait 0.017");
        while (Volte("sound: Perso") == 0)
        {
            // A true value taps every balloon, so a wrong colour is tapped sooner or later; a
            // false value never taps, so a lit balloon is missed.
            Esegui(sbagliato ? "tap " + Palloncini().Single().name : "wait 0.017");
            if (Volte("sound: Perso") == 0) FinoAlProssimo();
        }
        string punti = Testo("Punteggio").Substring("Points=".Length);
        Assert.Contains("sound stopped: Musica", Uscita);
        Assert.Empty(Palloncini());
        Assert.True(O("MenuPausa"));
        Assert.Contains("saved: partite = 1", Uscita);
        Assert.Contains($"score: {punti} to YOUR_SEMAFORO_LEADERBOARD_ID", Uscita);
        Assert.Contains($"saved: RecordSemaforo = {punti}", Uscita);
        Assert.Equal("Record: " + punti, Testo("Record"));
        Esegui("wait 3");
        // After the loss, no new balloons appear and the score stays fixed.
        Assert.Empty(Palloncini());
        Assert.Equal("Points=" + punti, Testo("Punteggio"));
        Assert.Equal(1, Volte("leaderboard: YOUR_SEMAFORO_LEADERBOARD_ID"));
    }

    [Fact]
    public void PausaERigioca()
    {
        Avvia("Semaforo");
        Esegui("wait 0.1", "tap Pausa", "wait 3");
        Assert.Contains("sound paused: Musica", Uscita);
        // While paused for 3 s no new balloon arrives, so the score stays at 1 and a tap pops
        // nothing.
        Assert.Equal("Points=1", Testo("Punteggio"));
        Esegui("tap " + Palloncini().Single().name);
        Assert.Equal(0, Volte("sound: Scoppio"));
        Esegui("key escape", "wait 2.5");
        Assert.Contains("sound resumed: Musica", Uscita);
        RigiocaDueVolte("Semaforo");
    }
}
