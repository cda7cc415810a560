using System;

// The start: loads the menu, then reads a player's commands on standard input, one a line.
Anfitrion.Iniciar(Array.IndexOf(args, "--pc") >= 0);
string linea;
while ((linea = Console.ReadLine()) != null && Anfitrion.Ejecutar(linea))
{
}
