// Stand-in for the phone's vibrator plug-in: a vibration is printed.
public static class Vibration
{
    public static void Vibrate(long milliseconds) => UnityEngine.Engine.Say("vibrate");
}
