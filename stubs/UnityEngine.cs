// Stand-in for the Unity engine (UnityEngine): only the members that src/ calls, with the
// behaviour that the scripts rely on. No rendering, no physics simulation, no sound: the start
// (host/) drives it with typed taps, waits and contacts. The engine loop itself is in Motor.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destruido;

        // Um objeto destruido passa a ser igual a null, como na Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNulo = ReferenceEquals(a, null) || a.destruido;
            bool bNulo = ReferenceEquals(b, null) || b.destruido;
            if (aNulo || bNulo) return aNulo && bNulo;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object obj ? this == obj : o == null && destruido; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Motor.Destroi(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go != null) go.mantido = true;
        }
        public static Object Instantiate(Object original) { return Motor.Instancia(original, null); }
        /// <summary>
        /// The rotation argument is ignored because Instancia gets only the position, so a clone
        /// keeps the rotation copied from the original, unlike Unity.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 posicao, Quaternion rotacao) { return Motor.Instancia(original, posicao); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal bool prefab, mantido;
        internal readonly List<Component> componentes = new List<Component>();
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string nome = "New Game Object")
        {
            name = nome;
            transform = new Transform();
            transform.gameObject = this;
            componentes.Add(transform);
            Motor.Registra(this);
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (!t.gameObject.activeSelf) return false;
                return true;
            }
        }

        public void SetActive(bool valor)
        {
            activeSelf = valor;
            // No OnEnable or OnDisable is sent, unlike Unity; turning an object on only gives
            // Awake to the scripts under it that never had it.
            if (valor && !prefab) Motor.AcordaHierarquia(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in componentes)
                if (c is T t && !c.destruido) return t;
            return null;
        }

        /// <summary>
        /// Awake is not called here, unlike Unity, which runs it at once on an active object; the
        /// new script gets Awake and Start at the next Passo, or Awake when the object is later
        /// activated.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            componentes.Add(c);
            return c;
        }

        public void SendMessage(string metodo) { Motor.EnviaMensagem(this, metodo, null, false); }
        public void SendMessage(string metodo, object valor) { Motor.EnviaMensagem(this, metodo, valor, true); }

        public static GameObject Find(string nome)
        {
            // The name must match exactly; Unity also accepts a path with slashes here.
            foreach (GameObject go in Motor.objetos)
                if (go.name == nome && !go.destruido && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> lista = new List<GameObject>();
            foreach (GameObject go in Motor.objetos)
                if (go.tag == tag && !go.destruido && go.activeInHierarchy) lista.Add(go);
            return lista.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public void SendMessage(string metodo) { gameObject.SendMessage(metodo); }
        public void SendMessage(string metodo, object valor) { gameObject.SendMessage(metodo, valor); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool acordou, comecou;

        public Coroutine StartCoroutine(IEnumerator rotina) { return Motor.IniciaRotina(this, rotina); }
        public Coroutine StartCoroutine(string metodo) { return StartCoroutine(metodo, null); }
        public Coroutine StartCoroutine(string metodo, object valor)
        {
            MethodInfo m = Motor.Metodo(GetType(), metodo);
            if (m == null) { Debug.Log("coroutine nao encontrada: " + metodo); return null; }
            object[] args = m.GetParameters().Length == 1 ? new[] { valor } : null;
            return StartCoroutine((IEnumerator)m.Invoke(this, args));
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour dono;
        internal IEnumerator rotina;
        internal double acordaEm;
        internal long passoMinimo;
        internal bool terminou;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float segundos;
        public WaitForSeconds(float segundos) { this.segundos = segundos; }
    }

    public class Transform : Component
    {
        /// <summary>
        /// This is a plain field, so moving a parent does not move its children, and the parent has
        /// no effect on it, unlike Unity, where position is in world space and derived from the
        /// parents.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 rotacao;
        internal Transform pai;
        internal readonly List<Transform> filhos = new List<Transform>();

        public Transform parent
        {
            get { return pai; }
            set
            {
                pai?.filhos.Remove(this);
                pai = value;
                if (value == null) return;
                value.filhos.Add(this);
                if (value.gameObject.prefab) Motor.TornaPrefab(gameObject);
            }
        }

        public int childCount { get { return filhos.Count; } }
        public Transform GetChild(int i) { return filhos[i]; }
        public Transform FindChild(string nome)
        {
            foreach (Transform t in filhos)
                if (t.gameObject.name == nome) return t;
            return null;
        }
        public void Rotate(float x, float y, float z) { rotacao = rotacao + new Vector3(x, y, z); }
        public void Rotate(Vector3 angulos) { rotacao = rotacao + angulos; }
    }

    public class RectTransform : Component
    {
        public Vector2 sizeDelta;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : new Vector3(0, 0, 0); } }
        public void Normalize() { this = normalized; }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float f) { return new Vector2(a.x * f, a.y * f); }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public Vector2 normalized { get { float m = magnitude; return m > 1e-5f ? this * (1 / m) : new Vector2(0, 0); } }
        public void Normalize() { this = normalized; }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() { return "(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public class Sprite : Object
    {
        public Sprite(string nome) { name = nome; }
        /// <summary>
        /// Every sprite reports a 1 by 1 size here, while in Unity the size comes from the texture
        /// and its pixels per unit.
        /// </summary>
        public Bounds bounds { get { return new Bounds { size = new Vector3(1, 1, 0) }; } }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Animator : Behaviour
    {
        public string ultimo;
        public void SetTrigger(string nome) { ultimo = nome; }
        public void Play(string estado, int camada, float tempo) { ultimo = estado; }
        public void Stop() { ultimo = null; }
    }

    public class Animation : Behaviour
    {
        public bool tocando;
        public string ultimo;
        public void Play() { tocando = true; }
        public void Play(string nome) { tocando = true; ultimo = nome; }
        public void Stop() { tocando = false; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public Vector2 forca;
        /// <summary>
        /// The force is only added up, and nothing moves, since this stub never changes velocity,
        /// unlike Unity's physics.
        /// </summary>
        public void AddForce(Vector2 f) { forca = forca + f; }
    }

    public class Collider2D : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public class ParticleAnimator : Component
    {
        public bool autodestruct;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string texto) { }
    }

    public static class Random
    {
        static readonly System.Random gerador = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : gerador.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)gerador.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static Action<string> saida = Console.WriteLine;
        public static void Log(object mensagem) { saida(mensagem == null ? "Null" : mensagem.ToString()); }
    }

    public static class Application
    {
        public static string persistentDataPath = "save";
        public static int loadedLevel { get { return Motor.cenaAtual; } }
        public static void LoadLevel(int cena) { Motor.cenaPendente = cena; }
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
        /// <summary>
        /// This is a fixed camera with no GameObject, so reading its transform or tag throws,
        /// unlike Unity, which returns the enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main = new Camera();
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    // Guardado num arquivo em persistentDataPath, para que a proxima execucao ache o jogo salvo.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> valores;
        static string caminho;

        static Dictionary<string, int> Valores()
        {
            string arquivo = Path.Combine(Application.persistentDataPath, "prefs.txt");
            if (valores != null && caminho == arquivo) return valores;
            caminho = arquivo;
            valores = new Dictionary<string, int>();
            if (File.Exists(arquivo))
                foreach (string linha in File.ReadAllLines(arquivo))
                {
                    int tab = linha.LastIndexOf('\t');
                    if (tab > 0) valores[linha.Substring(0, tab)] = int.Parse(linha.Substring(tab + 1));
                }
            return valores;
        }

        public static int GetInt(string chave)
        {
            return chave != null && Valores().TryGetValue(chave, out int v) ? v : 0;
        }

        public static void SetInt(string chave, int valor)
        {
            Valores()[chave] = valor;
            Directory.CreateDirectory(Application.persistentDataPath);
            List<string> linhas = new List<string>();
            foreach (KeyValuePair<string, int> par in valores) linhas.Add(par.Key + "\t" + par.Value);
            File.WriteAllLines(caminho, linhas);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        float preenchido = 1;
        public float fillAmount
        {
            get { return preenchido; }
            set { preenchido = value < 0 ? 0 : value > 1 ? 1 : value; }
        }
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    // So importado pelos scripts.
    public static class SceneManager { }
}
