// Starts the game at the menu, then reads one command a line until the end of input (README.md).
using System;

Host.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + line);
    }
    Host.Run(line);
}
