using System;
using UnityEngine;

/// <summary>
/// Starts the game at the menu, with the screen size from an optional WIDTHxHEIGHT argument, then
/// plays one action a line from standard input until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string[] size = args.Length > 0 ? args[0].Split('x') : new[] { "800", "1280" };
        Host host = new Host(int.Parse(size[0]), int.Parse(size[1]));
        Console.Write(host.Do("wait 0"));
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.Write(host.Do(line));
        }
    }
}
