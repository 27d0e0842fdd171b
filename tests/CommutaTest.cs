/*
 * Drives the two-balloon scene with scripted touches and waits, then checks balloon scales,
 * points, multipliers, rounds and how a round ends. The asserts show that a touch near x 200 acts
 * on Pallone1 and one near x 880 acts on Pallone2. Each test starts the scene with Avvia, then
 * reads named objects and the printed lines through the helpers it inherits. Printed lines build
 * up over the whole test, so a count made with Volte includes every scene load so far.
 */
using System;
using UnityEngine;
using Xunit;

public class CommutaTest : Prova
{
    static float Scala(string pallone) => O(pallone).transform.localScale.x;
    static float Alfa(string pallone) => O(pallone).GetComponent<SpriteRenderer>().color.a;

    /// <summary>One frame with a finger on the left balloon, one on the right, then one without.</summary>
    static void Tieni(int cicli, bool pausa = true)
    {
        // With pausa false, the third command is an empty string instead of a wait, so each cycle
        // is only the two holds.
        for (int i = 0; i < cicli; i++)
            Esegui("hold 200 900 0.017", "hold 880 900 0.017", pausa ? "wait 0.017" : "");
    }

    [Fact]
    public void IlDitoGonfiaUnPalloneESgonfiaLAltro()
    {
        Avvia("Commuta");
        Esegui("hold 200 900 0.5");
        // The expected values read as a start scale of 0.5, with the held balloon growing by 1.01
        // and the other shrinking by 0.995 over 30 frames: 0.5 × 1.3478 ≈ 0.674 against 0.5 ×
        // 0.8604 ≈ 0.430.
        Assert.Equal(0.5 * Math.Pow(1.01, 30), Scala("Pallone1"), 3);
        Assert.Equal(0.5 * Math.Pow(0.995, 30), Scala("Pallone2"), 3);
        Assert.True(Alfa("Pallone1") < Alfa("Pallone2"));
        Esegui("hold 880 900 0.5");
        // Each balloon has now had 30 growing frames and 30 shrinking frames, so both reach 0.5 ×
        // 1.00495^30 ≈ 0.580, to three places.
        Assert.Equal(0.5 * Math.Pow(1.01 * 0.995, 30), Scala("Pallone1"), 3);
        Assert.Equal(0.5 * Math.Pow(1.01 * 0.995, 30), Scala("Pallone2"), 3);
        // A touch at y 1800 is expected to grow neither balloon, so both shrink by 0.995 for 60
        // frames and stay equal to four places.
        Esegui("hold 200 1800 0.5", "wait 0.5");
        Assert.Equal(0.5 * Math.Pow(1.01 * 0.995, 30) * Math.Pow(0.995, 60), Scala("Pallone1"), 3);
        Assert.Equal(Scala("Pallone1"), Scala("Pallone2"), 4);
    }

    [Fact]
    public void OgniSecondoIPuntiEIlMoltiplicatore()
    {
        Avvia("Commuta");
        // A single frame with both balloons held already shows +5 and a record of 10, which is 5
        // for each balloon.
        Tieni(1, false);
        Assert.Equal("+5", Testo("Punteggio1"));
        Assert.Equal("x1", Testo("Moltiplicatore1"));
        Assert.Equal("Points=10", Testo("Record"));
        Tieni(29, false);
        // After 30 held cycles and a short wait, both multipliers have reached x2.
        Esegui("wait 0.05");
        Assert.Equal("+5", Testo("Punteggio2"));
        Assert.Equal("x2", Testo("Moltiplicatore1"));
        Assert.Equal("x2", Testo("Moltiplicatore2"));
        Assert.Equal("Points=30", Testo("Record"));
        // A second with no touch drops the multiplier back to x1 and plays the drop sound; the
        // record goes from 30 to 38, which fits two awards of +4.
        Esegui("wait 1");
        Assert.Equal("+4", Testo("Punteggio1"));
        Assert.Equal("x1", Testo("Moltiplicatore2"));
        Assert.Contains("sound: MoltiplicatoreGiu1", Uscita);
        Assert.Equal("Points=38", Testo("Record"));
    }

    [Fact]
    public void DopoLaMusicaIlSecondoRound()
    {
        Avvia("Commuta");
        // 198 cycles still leave round 1, and three more reach round 2.
        Tieni(198);
        Assert.Equal("Round: 1", Testo("Livello"));
        Tieni(3);
        Assert.Equal("Round: 2", Testo("Livello"));
        float scala = Scala("Pallone1");
        Esegui("hold 200 900 0.017");
        // In round 2 a held frame grows the balloon by 1.02 instead of 1.01.
        Assert.Equal(scala * 1.02f, Scala("Pallone1"), 3);
        Tieni(20);
        // The regex accepts only a multiplier that ends in an even digit.
        Assert.Matches("^x[0-9]*[02468]$", Testo("Moltiplicatore1"));
    }

    [Fact]
    public void UnPalloneSgonfioFinisceIlRound()
    {
        Avvia("Commuta", ("lingua", 1));
        // Only the right balloon is held, so the left one shrinks until it is gone; the loop is
        // capped at 110 cycles.
        for (int i = 0; i < 110 && O("Pallone1"); i++)
            Esegui("hold 880 900 0.017", "wait 0.033");
        Assert.False(O("Pallone1"));
        Assert.Contains("sound: Scorreggia", Uscita);
        Assert.True(O("MenuPausa"));
        Assert.Equal(1, Volte("saved: partite = 1"));
        // The saved language 1 gives the "Punti=" prefix, which is cut off to get the bare score.
        string punti = Testo("Record").Substring("Punti=".Length);
        Assert.Contains($"score: {punti} to LEADERBOARD_ID", Uscita);
        Assert.Contains($"saved: Record2Palloncini = {punti}", Uscita);
        Assert.Equal("Record: " + punti, Testo("TestoRecord"));
        Assert.False(O("PalloncinoSgonfio2"));
        Esegui("wait 1");
        var sgonfio = O("PalloncinoSgonfio1").transform.position;
        // One second later, the deflated balloon sits at the top left, with x below -2 and y above
        // 4.
        Assert.True(sgonfio.x < -2 && sgonfio.y > 4);
        Assert.Contains("leaderboard: LEADERBOARD_ID", Uscita);
        Assert.False(O("Punteggio1"));
        // Ten idle minutes on the end screen must add less than 1,000,000 bytes.
        long memoria = Memoria();
        Esegui("wait 600");
        Assert.True(Memoria() - memoria < 1_000_000);
        // The round and the score stay unchanged, so nothing restarts without input.
        Assert.Equal("Round: 1", Testo("Livello"));
        Assert.Equal("Punti=" + punti, Testo("Record"));
    }

    [Fact]
    public void UnPalloneNellAgoFinisceIlRound()
    {
        Avvia("Commuta");
        // Holding only the left balloon grows it until it pops; the loop is capped at 240 frames.
        for (int i = 0; i < 240 && O("Pallone1"); i++)
            Esegui("hold 200 900 0.017");
        Assert.False(O("Pallone1"));
        Assert.True(O("Pallone2"));
        Assert.Contains("sound: Ago", Uscita);
        Assert.True(O("MenuPausa"));
        Assert.Contains("saved: partite = 1", Uscita);
        Assert.Contains("saved: Record2Palloncini", Uscita);
        Assert.DoesNotContain("sound: Scorreggia", Uscita);
        Assert.False(O("PalloncinoSgonfio1"));
    }

    [Fact]
    public void LeFasceSeguonoLaScala()
    {
        Avvia("Commuta");
        Esegui("wait 0.017");
        // Which band animations play depends on the current scale: band 5 plays at the start, and
        // after a second of growth bands 9su and 3giu play while 7su does not.
        Assert.True(O("Fascia5su").GetComponent<Animation>().isPlaying);
        Assert.False(O("Fascia9su").GetComponent<Animation>().isPlaying);
        Esegui("hold 200 900 1");
        Assert.True(O("Fascia9su").GetComponent<Animation>().isPlaying);
        Assert.True(O("Fascia3giu").GetComponent<Animation>().isPlaying);
        Assert.False(O("Fascia7su").GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void PausaERigioca()
    {
        Avvia("Commuta");
        Esegui("wait 0.1", "tap Pausa", "wait 0.3", "hold 200 900 0.5");
        Assert.Contains("sound paused: SuonoInGame", Uscita);
        // While paused, a hold changes neither balloon, so their scales stay equal.
        Assert.Equal(Scala("Pallone2"), Scala("Pallone1"));
        Esegui("key escape", "wait 0.3");
        Assert.Contains("sound resumed: SuonoInGame", Uscita);
        RigiocaDueVolte("Commuta");
    }
}
