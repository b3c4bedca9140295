// A partida: faz o papel da Unity. Registra as cenas, carrega a cena 0 e le um comando por linha.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        string pasta = args.Length > 0 ? args[0] : Path.Combine(Directory.GetCurrentDirectory(), "save");
        Directory.CreateDirectory(pasta);
        Motor.Reinicia(pasta);
        Cenas.Registra();
        Motor.CarregaCena(0);
        string linha;
        while ((linha = Console.ReadLine()) != null) Comandos.Executa(linha);
        Motor.Fecha();
    }
}
