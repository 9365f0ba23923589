using System;

// The game's start: loads a scene (0 by default) and plays it from the commands on standard input.
public static class Program
{
    public static void Main(string[] args)
    {
        var game = new Game(Console.WriteLine);
        game.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        while (!game.Ended && (line = Console.ReadLine()) != null) game.Do(line);
    }
}
