/*
 * Tests for the save system. The first test checks that save and load round-trip player fields,
 * the open-slot count and card quantities, and that a duplicate main object created afterwards
 * does not replace the loaded state. The second test checks that load refuses a player.dat holding
 * some other serialized type and leaves the current data as it was.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveTeste : Base
{
    [Fact]
    public void SalvaECarregaOJogo()
    {
        Inicia();
        main.jogador.moedas = 70; main.jogador.nomeArma = "stoneStaff"; main.jogador.diamantesFases.Add(1);
        main.baralho.quantidadeSlotsLiberados = 4;
        main.cartas[7].quantidade = 2;
        main.mainScript.save();
        // save writes both playerInfo.dat and player.dat.
        Assert.True(File.Exists(Path.Combine(pasta, "playerInfo.dat")) && File.Exists(Path.Combine(pasta, "player.dat")));

        main.jogador.moedas = 5; main.jogador.nomeArma = "x"; main.baralho.quantidadeSlotsLiberados = 3; main.cartas[7].quantidade = 0;
        main.mainScript.load();
        Assert.Equal(70, main.jogador.moedas);
        Assert.Equal("stoneStaff", main.jogador.nomeArma);
        Assert.Equal(new List<int> { 1 }, main.jogador.diamantesFases);
        Assert.Equal(4, main.baralho.quantidadeSlotsLiberados);
        Assert.Equal(2, main.cartas[7].quantidade);
        // After load, the card list and the deck's chosen-card list are the same instance.
        Assert.Same(main.cartas, main.baralho.cartasEscolhidas);

        // Outra main numa cena depois do load nao apaga o que foi carregado.
        main primeira = main.mainScript;
        // A copy of the main object is created to check that main.mainScript stays the first one
        // and the loaded values survive.
        Object.Instantiate(primeira.gameObject);
        Faz("espera 0.02");
        Assert.Same(primeira, main.mainScript);
        Assert.Equal(new List<int> { 1 }, main.jogador.diamantesFases);
        Assert.Equal(2, main.cartas[7].quantidade);
        Assert.Equal(4, main.baralho.quantidadeSlotsLiberados);
    }

    [Fact]
    public void RecusaSaveComTipoDeFora()
    {
        Inicia();
        main.jogador.moedas = 9;
        using (FileStream f = File.Create(Path.Combine(pasta, "player.dat")))
            new BinaryFormatter().Serialize(f, new Dictionary<string, int> { { "moedas", 999 } });
        Assert.Throws<SerializationException>(() => main.mainScript.load());
        // load throws, and the coins keep the value 9 set before the file was replaced.
        Assert.Equal(9, main.jogador.moedas);
    }
}
