// A stand-in for the game's ad manager: there is no ad network here, so it only counts and reports
// what the game asks of it.
using System;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public int initialised;
    public int shown;

    public void InitStartApp()
    {
        initialised++;
    }

    public void ShowStartApp()
    {
        shown++;
        Console.WriteLine("ad shown");
    }
}
