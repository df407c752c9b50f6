// The start: builds scene 0, which loads "mainmenu", then runs one command a line until quit
// or the end of input.
using System;

Host.Start();
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Host.Run(line);
}
