// Os comandos da partida: os toques, as esperas e os contatos que a Unity receberia do jogador e
// do motor de fisica, e "mostra", a tela em texto.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Comandos
{
    /// <summary>
    /// All output passes through this delegate. It writes to the console unless replaced.
    /// </summary>
    public static Action<string> saida = Console.WriteLine;

    public static void Executa(string linha)
    {
        // The line splits only at the first space: "clica carta3" gives the command "clica" and
        // the rest "carta3". The rest may itself contain spaces.
        string[] partes = linha.Trim().Split(' ', 2);
        string resto = partes.Length > 1 ? partes[1].Trim() : "";
        switch (partes[0])
        {
            // A blank line splits into a single empty string and does nothing.
            case "": break;
            case "clica": Com(resto, Motor.Clica); break;
            case "segura": Com(resto, Motor.Pressiona); break;
            case "solta": Com(resto, Motor.Solta); break;
            case "espera":
                // The invariant culture makes "1.5" parse with a dot on any system. "1,5" fails
                // and is reported.
                if (double.TryParse(resto, NumberStyles.Float, CultureInfo.InvariantCulture, out double s)) Motor.Espera(s);
                else saida("tempo invalido: " + resto);
                break;
            case "toca":
                // "toca A B" finds B through Acha. Then every live object named A or "A(Clone)",
                // other than B, touches B. Without a second name, B is null and the command only
                // reports it.
                string[] nomes = resto.Split(' ', 2);
                GameObject b = nomes.Length > 1 ? Acha(nomes[1]) : null;
                if (b == null) { saida("nao ha objeto " + (nomes.Length > 1 ? nomes[1] : "")); break; }
                bool algum = false;
                foreach (GameObject a in Motor.Vivos())
                    if ((a.name == nomes[0] || a.name == nomes[0] + "(Clone)") && a != b && a != null) { Motor.Toca(a, b); algum = true; }
                if (!algum) saida("nao ha objeto " + nomes[0]);
                break;
            case "mostra": Mostra(); break;
            default: saida("comando desconhecido: " + partes[0]); break;
        }
    }

    // Na batalha as cartas da mao tem o mesmo nome: "carta1" a "carta5" sao as de mainB.
    static GameObject Acha(string nome)
    {
        // Only six-character names starting with "carta", such as "carta3", are looked up as
        // static mainB fields. "cartaProx" or an unknown "carta9" fall through to Motor.Acha.
        FieldInfo mao = nome.Length == 6 && nome.StartsWith("carta") ? typeof(mainB).GetField(nome) : null;
        // The hand is read only while a battle is running. Otherwise the name is looked up like
        // any other object.
        if (mao != null && mainB.mainBscript != null) return (GameObject)mao.GetValue(null);
        return Motor.Acha(nome);
    }

    static void Com(string nome, Action<GameObject> acao)
    {
        GameObject go = Acha(nome);
        if (go == null) saida("nao ha objeto " + nome);
        else acao(go);
    }

    public static void Mostra()
    {
        saida("cena " + Application.loadedLevel);
        List<string> dados = new List<string>();
        // List<int> fields are left out. Every other public field of PlayerData is printed as a
        // name and value.
        foreach (FieldInfo f in typeof(PlayerData).GetFields())
            if (f.FieldType != typeof(List<int>)) dados.Add(f.Name + " " + f.GetValue(main.jogador));
        saida("jogador: " + string.Join(", ", dados));
        if (mainB.mainBscript != null)
        {
            saida("turno: " + (mainB.seuTurno ? "seu" : "inimigo") + " " + mainB.mainBscript.turnoNumero);
            saida("mao: " + Carta(mainB.carta1) + " | " + Carta(mainB.carta2) + " | " + Carta(mainB.carta3) + " | "
                + Carta(mainB.carta4) + " | " + Carta(mainB.carta5) + "; proxima " + Carta(mainB.cartaProx));
            saida("alvo: " + (mainB.alvo != null ? mainB.alvo.name : "nenhum"));
            foreach (GameObject i in GameObject.FindGameObjectsWithTag("inimigo"))
                saida("inimigo " + i.name + ": hp " + i.GetComponent<inimigo>().hp);
        }
        foreach (GameObject go in Motor.Vivos())
            if (go.transform.parent == null) Objeto(go, "  ");
    }

    static string Carta(GameObject carta)
    {
        // Prints the name of the card's current data, or "vazio" for an empty hand position.
        return carta == null ? "vazio" : carta.GetComponent<cartaUsavel>().atual.nome;
    }

    static void Objeto(GameObject go, string recuo)
    {
        // An inactive object is skipped together with its whole subtree.
        if (!go.activeSelf) return;
        string texto = recuo + go.name;
        numeroAutomatico n = go.GetComponent<numeroAutomatico>();
        // A number object prints as "name = value". Its sprite and children are left out, so its
        // digits are not listed.
        if (n != null) texto += " = " + n.numero;
        Text t = go.GetComponent<Text>();
        if (t != null) texto += " \"" + t.text + "\"";
        SpriteRenderer r = go.GetComponent<SpriteRenderer>();
        if (r != null && n == null) texto += r.enabled ? " [" + (r.sprite != null ? r.sprite.name : "visivel") + "]" : " [escondido]";
        saida(texto);
        if (n == null)
            for (int i = 0; i < go.transform.childCount; i++) Objeto(go.transform.GetChild(i).gameObject, recuo + "  ");
    }
}
