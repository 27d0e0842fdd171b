/*
 * Plays the game mode where balloons are popped by taps: rounds, scoring, losing, pause, replay,
 * leaving to the menu, and ads by match count. ScoppiaTutti and Salita work on the balloons
 * present when they are called, and FinoA steps single frames until a line has been printed. Tests
 * share Prova's printed output, so counts add up across scene reloads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoppiaTest : Prova
{
    static int ScoppiaTutti()
    {
        var palloncini = Palloncini();
        // Only the balloons that exist when the call starts are tapped; balloons that appear
        // during the taps are left for the next call.
        foreach (var p in palloncini) Esegui("tap " + p.name);
        return palloncini.Length;
    }

    static float Salita(float secondi)
    {
        // Measures the rise of the first balloon found; it stays the same object while the wait
        // runs.
        var p = Palloncini().First();
        float y = p.transform.position.y;
        Esegui($"wait {secondi}");
        return p.transform.position.y - y;
    }

    /// <summary>Frames until the line is printed.</summary>
    void FinoA(string riga)
    {
        // Stops after 1200 frames even if the line is never printed.
        for (int i = 0; i < 1200 && Volte(riga) == 0; i++) Host.Frame();
    }

    [Fact]
    public void UnaPartitaARound()
    {
        Avvia("Scoppia", ("lingua", 1));
        // After 1.1 s, two balloons are on screen.
        Esegui("wait 1.1");
        Assert.Equal(2, Palloncini().Length);
        Assert.Equal(2, ScoppiaTutti());
        Assert.Equal("Punti=2", Testo("Punteggi"));
        Assert.Equal(2, Volte("sound: Scoppio"));
        Assert.Equal(2, Volte("sound: Blink"));
        // Each pop creates an effect clone that is gone within a second.
        Assert.True(O("Scoppio(Clone)"));
        Esegui("wait 1");
        Assert.False(O("Scoppio(Clone)"));

        float salita1 = Salita(0.2f);
        int scoppiati = 2 + ScoppiaTutti();
        // Keeps popping every 0.25 s until the round label changes; about 40 balloons, between 38
        // and 42, make up round 1.
        while (Testo("Round") == "Round: 1")
        {
            Esegui("wait 0.25");
            scoppiati += ScoppiaTutti();
        }
        Assert.InRange(scoppiati, 38, 42);
        // Substring(6) removes the six characters of "Punti=".
        int punti = int.Parse(Testo("Punteggi").Substring(6));
        Esegui("wait 0.5");
        // In round 2 balloons rise faster than in round 1, and each pop is worth 2 points.
        Assert.True(Salita(0.2f) > salita1);
        Assert.Equal(1, ScoppiaTutti());
        Assert.Equal("Punti=" + (punti + 2), Testo("Punteggi"));

        FinoA("sound: Perso");
        Assert.Contains("sound stopped: Musica", Uscita);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(O("MenuPausa"));
        Assert.Contains("saved: partite = 1", Uscita);
        Assert.Contains($"score: {punti + 2} to YOUR_LEADERBOARD_ID", Uscita);
        Assert.Contains($"saved: RecordScoppialiTutti = {punti + 2}", Uscita);
        Assert.Equal($"Record: {punti + 2}", Testo("Record"));
        // The leaderboard opens only half a second after the loss.
        Assert.Equal(0, Volte("leaderboard: YOUR_LEADERBOARD_ID"));
        Esegui("wait 0.5");
        Assert.Equal(1, Volte("leaderboard: YOUR_LEADERBOARD_ID"));
    }

    [Fact]
    public void UnPunteggioPeggioreNonToccaIlRecord()
    {
        Avvia("Scoppia", ("RecordScoppialiTutti", 100));
        Esegui("wait 5");
        Assert.Contains("sound: Perso", Uscita);
        Assert.Contains("score: 0 to YOUR_LEADERBOARD_ID", Uscita);
        // With a stored record of 100 and a score of 0, the record line is written once, still
        // with 100, and no leaderboard opens.
        Assert.Equal(1, Volte("saved: RecordScoppialiTutti = 100"));
        Assert.Equal("Record: 100", Testo("Record"));
        Esegui("wait 0.5");
        Assert.DoesNotContain("leaderboard:", Uscita);
    }

    [Fact]
    public void PausaEContinuaConBottoniETastoIndietro()
    {
        Avvia("Scoppia");
        Esegui("wait 1", "tap Pausa", "wait 0.3");
        Assert.Contains("sound paused: Musica", Uscita);
        Assert.False(O("Pausa"));
        Assert.True(O("Continua"));
        // While paused, balloons do not rise and taps do not pop them.
        Assert.Equal(0f, Salita(1));
        Esegui("tap " + Palloncini().First().name);
        Assert.Equal(0, Volte("sound: Scoppio"));
        Esegui("tap Continua", "wait 0.3");
        Assert.Contains("sound resumed: Musica", Uscita);
        Assert.True(Salita(0.1f) > 0);
        Assert.True(O("Pausa"));

        // The back key toggles the pause just as the buttons do.
        Esegui("key escape", "wait 0.3");
        Assert.Equal(2, Volte("sound paused: Musica"));
        Assert.Equal(0f, Salita(0.5f));
        Esegui("key escape", "wait 0.3");
        Assert.Equal(2, Volte("sound resumed: Musica"));
        Assert.True(O("Pausa"));

        FinoA("sound: Perso");
        // After a loss the back key opens no new pause, so the pause sound and the paused-music
        // count both stay at 2.
        Esegui("wait 0.5", "key escape", "wait 0.5");
        Assert.Equal(2, Volte("sound: Pausa"));
        Assert.Equal(2, Volte("sound paused: Musica"));
    }

    [Fact]
    public void RigiocaERitornoAlMenu()
    {
        Avvia("Scoppia");
        Esegui("wait 0.5", "tap Pausa", "wait 0.3", "tap RigiocaPausa", "wait 0.3");
        Assert.Equal(2, Volte("scene: Scoppia"));
        Esegui("wait 0.6");
        Assert.True(Salita(0.1f) > 0);
        Esegui("tap Rigioca", "wait 0.5");
        Assert.Equal(3, Volte("scene: Scoppia"));

        Esegui("wait 0.5", "tap Pausa", "wait 0.3", "tap Esci", "wait 2.5");
        // Esci opens the menu, and after 2.5 s its splash is gone, so the mode button can be
        // tapped.
        Assert.Equal(1, Volte("scene: Menu"));
        Assert.False(O("SplashScreen"));
        Esegui("tap Scoppia", "wait 2", "tap VaiScoppia", "wait 0.3");
        Assert.Equal(4, Volte("scene: Scoppia"));
    }

    [Theory]
    [InlineData(2, 1)]
    [InlineData(3, 0)]
    public void LaPubblicitaOgniTrePartite(int partite, int pubblicita)
    {
        Avvia("Scoppia", ("partite", partite));
        Esegui("wait 5");
        // The match counter is saved after each game: from 2 it reaches 3 and one interstitial is
        // shown, while from 3 it reaches 4 and none is shown.
        Assert.Contains($"saved: partite = {partite + 1}", Uscita);
        Assert.Equal(pubblicita, Volte("interstitial ad shown"));
    }
}
