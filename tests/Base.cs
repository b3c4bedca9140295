using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Cada teste comeca num motor novo, com a sua propria pasta de save.
public abstract class Base : IDisposable
{
    protected readonly string pasta = Path.Combine(Path.GetTempPath(), "teste-" + Guid.NewGuid().ToString("N"));

    protected Base()
    {
        Directory.CreateDirectory(pasta);
        Motor.Reinicia(pasta);
        main.jogador = new PlayerData();
        mainB.carta1 = mainB.carta2 = mainB.carta3 = mainB.carta4 = mainB.carta5 = mainB.cartaProx = null;
    }

    public void Dispose() { Directory.Delete(pasta, true); }
}
