// The start: builds scene 0, which loads "mainmenu", then runs one command a line until quit
// or the end of input.
using System;
using UnityEngine;

Host.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    Host.Run(line);
}
