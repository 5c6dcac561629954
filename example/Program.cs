using System;
using UnityEngine;

// The start: scene 0, then one command a line from standard input.
Host.Start();
Console.Write(Host.Report(0));
string line;
while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
    Console.Write(Host.Run(line));
