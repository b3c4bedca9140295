using System;
using System.Collections.Generic;
using System.IO;
using GooglePlayGames;
using IAPC.Android.Core;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Cada teste comeca num motor novo, com a sua propria pasta de save, e joga pela partida (host/).
public abstract class Base : IDisposable
{
    protected readonly string pasta = Path.Combine(Path.GetTempPath(), "teste-" + Guid.NewGuid().ToString("N"));
    protected readonly List<string> saida = new List<string>();

    protected Base()
    {
        Directory.CreateDirectory(pasta);
        Motor.Reinicia(pasta);
        main.jogador = new PlayerData();
        mainB.carta1 = mainB.carta2 = mainB.carta3 = mainB.carta4 = mainB.carta5 = mainB.cartaProx = null;
        PlayGamesPlatform.Instance = new PlayGamesPlatform();
        Social.Active = new Social.SemPlataforma();
        IAPCross.Instance = new IAPCross();
        Debug.saida = saida.Add;
        Comandos.saida = saida.Add;
    }

    // Liga o jogo de novo na mesma pasta, como uma segunda execucao da partida.
    protected void Inicia(int cena = 0)
    {
        Motor.Reinicia(pasta);
        Cenas.Registra();
        Motor.CarregaCena(cena);
    }

    protected void Faz(params string[] comandos)
    {
        foreach (string c in comandos) Comandos.Executa(c);
    }

    protected static GameObject Acha(string nome) { return Motor.Acha(nome); }

    // Um jogo novo, da cena 0 ate a apresentacao.
    protected void JogoNovo()
    {
        Inicia();
        Faz("clica jogar", "espera 1", "clica novoJogo", "espera 1");
    }

    // Um jogo novo ate o mapa do primeiro mundo.
    protected void NoMapa()
    {
        JogoNovo();
        Faz("clica continuar", "espera 1");
    }

    // Do mapa a batalha da fase escolhida, com as cartas escolhidas no baralho (as que o jogador
    // nao tem ganham uma copia antes).
    protected void NaBatalha(string fase, params string[] cartas)
    {
        foreach (string nome in cartas)
            foreach (Carta c in main.cartas)
                if (c.nome == nome && c.quantidade == 0) c.quantidade = 1;
        Faz("clica " + fase, "clica jogar", "espera 0.1");
        foreach (string nome in cartas) Faz("clica " + nome);
        Faz("espera 0.1", "clica comecar", "espera 1");
    }

    protected void NaBatalha() { NaBatalha("fase1", "fireballL1", "esquivaL1", "potionHp"); }

    protected static inimigo Inimigo(string nome) { return Acha(nome).GetComponent<inimigo>(); }

    protected static void MataOsInimigos()
    {
        foreach (GameObject i in GameObject.FindGameObjectsWithTag("inimigo")) i.GetComponent<inimigo>().hp = 0;
    }

    protected static int Quantos(string nome)
    {
        int n = 0;
        foreach (GameObject go in Motor.Vivos()) if (go.name == nome) n++;
        return n;
    }

    // Recarrega a cena atual, como ao voltar a ela.
    protected void Recarrega()
    {
        Application.LoadLevel(Application.loadedLevel);
        Faz("espera 0.04");
    }

    protected static bool Visivel(string nome) { return Acha(nome).GetComponent<SpriteRenderer>().enabled; }

    public void Dispose()
    {
        Debug.saida = Console.WriteLine;
        Comandos.saida = Console.WriteLine;
        Directory.Delete(pasta, true);
        // Nenhum script pode ter falhado no caminho.
        Assert.Empty(Motor.erros);
    }
}
