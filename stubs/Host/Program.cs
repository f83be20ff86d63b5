// Stand-in for the phone platform: starts the app and reads typed commands (see the README).
using System;

var plataforma = new Host.Plataforma();
Console.Write(plataforma.Inicia());
string linha;
while ((linha = Console.ReadLine()) != null && linha.Trim() != "quit")
    Console.Write(plataforma.Executa(linha));
