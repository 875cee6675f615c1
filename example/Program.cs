using System;
using System.Globalization;

// The start: lays out the bedroom and plays it from lines read on standard input.
public static class Program
{
    public static void Main()
    {
        Bedroom.Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Play(line.Trim());
        }
    }

    private static void Play(string line)
    {
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        string[] point = rest.Split(' ');
        float x = 0;
        float y = 0;
        bool isPoint = point.Length == 2 && Number(point[0], out x) && Number(point[1], out y);
        if (words[0] == "click" && isPoint)
        {
            Bedroom.ClickAt(new UnityEngine.Vector2(x, y));
        }
        else if (words[0] == "click")
        {
            Bedroom.Click(rest);
        }
        else if (words[0] == "type")
        {
            Bedroom.Type(rest);
        }
        else if (words[0] == "wait" && Number(rest, out x))
        {
            Bedroom.Wait(x);
        }
        else if (line.Length > 0)
        {
            Console.WriteLine("say: click NAME, click X Y, type TEXT or wait SECONDS");
        }
    }

    private static bool Number(string text, out float value)
    {
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
