// Pecas com que as cenas sao montadas em codigo, no lugar do editor da Unity. A arte e um
// marcador vazio: um sprite com nome, ou um prefab em branco com o nome do campo.
using System.Reflection;
using UnityEngine;

public static class Pecas
{
    static Sprite[] digitos;

    public static Sprite Sprite(string nome) { return new Sprite(nome); }

    // Um objeto da cena (ou filho de outro), com um desenho se "desenho" nao for null.
    public static GameObject Obj(string nome, GameObject pai = null, string desenho = null, bool visivel = true)
    {
        GameObject go = new GameObject(nome);
        if (pai != null) go.transform.parent = pai.transform;
        if (desenho != null)
        {
            SpriteRenderer r = go.AddComponent<SpriteRenderer>();
            r.sprite = Sprite(desenho);
            r.enabled = visivel;
        }
        return go;
    }

    public static GameObject Prefab(string nome, string desenho = null)
    {
        GameObject go = Motor.CriaPrefab(nome);
        if (desenho != null) go.AddComponent<SpriteRenderer>().sprite = Sprite(desenho);
        return go;
    }

    // Um prefab em branco: arte, som ou aviso que nenhum script le, e que some sozinho.
    public static GameObject Branco(string nome)
    {
        GameObject p = Motor.CriaPrefab(nome);
        p.AddComponent<DestroyComTempo>().tempo = 1;
        return p;
    }

    // Os campos de arte que ficaram vazios: cada GameObject vira um prefab em branco e cada
    // Sprite um desenho, com o nome do campo.
    public static T Completa<T>(T c) where T : Component
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) is Object o && o != null) continue;
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Branco(f.Name));
            if (f.FieldType == typeof(Sprite)) f.SetValue(c, Sprite(f.Name));
        }
        return c;
    }

    public static GameObject Inativo(GameObject go) { go.SetActive(false); return go; }

    // Um numero de ate cinco digitos, como os numeroAutomatico do jogo.
    public static GameObject Numero(string nome, GameObject pai = null, int valor = 0)
    {
        return Digitos(Obj(nome, pai), valor);
    }

    public static GameObject Digitos(GameObject go, int valor = 0)
    {
        numeroAutomatico n = go.AddComponent<numeroAutomatico>();
        n.numero = valor;
        if (digitos == null)
        {
            digitos = new Sprite[10];
            for (int i = 0; i < 10; i++) digitos[i] = Sprite(i.ToString());
        }
        n.vetor = digitos;
        n.objetos = new GameObject[5];
        for (int i = 0; i < 5; i++) n.objetos[i] = Obj("digito" + i, go, "0");
        return go;
    }

}

// Um botao de UI: o toque chama um metodo publico, como o onClick da Unity.
public class botaoUI : MonoBehaviour
{
    public GameObject alvo;
    public string metodo;

    void OnMouseDown()
    {
        alvo.SendMessage(metodo);
    }
}
