// Stand-in for Unity's player loop: the scene list, Instantiate and Destroy, messages, coroutines
// and scene loads. Also the few calls that the start (host/) and the tests need and that are not
// Unity's API: register a scene builder, make a prefab, run for some seconds, tap, press, release,
// touch, and list the live objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        public const float passo = 0.02f;
        public static double agora;
        public static long numeroPasso;
        public static int cenaAtual;
        internal static int? cenaPendente;
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly List<Coroutine> rotinas = new List<Coroutine>();
        static readonly List<Object> aDestruir = new List<Object>();
        static readonly Dictionary<int, Action> cenas = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        static bool criandoPrefab;
        public static readonly List<string> erros = new List<string>();

        // Um motor novo: tudo o que havia e destruido, como ao fechar o jogo.
        public static void Reinicia(string pastaDoSave)
        {
            foreach (GameObject go in objetos) MarcaDestruido(go);
            objetos.Clear(); rotinas.Clear(); aDestruir.Clear(); cenas.Clear(); erros.Clear();
            agora = 0; numeroPasso = 0; cenaAtual = 0; cenaPendente = null;
            Application.persistentDataPath = pastaDoSave;
        }

        public static void RegistraCena(int numero, Action construtor) { cenas[numero] = construtor; }

        public static GameObject CriaPrefab(string nome)
        {
            criandoPrefab = true;
            GameObject go = new GameObject(nome);
            criandoPrefab = false;
            go.prefab = true;
            return go;
        }

        public static void CarregaCena(int numero)
        {
            foreach (GameObject go in objetos.ToArray())
                if (go.transform.parent == null && !go.mantido) MarcaDestruido(go);
            objetos.RemoveAll(go => go.destruido);
            cenaAtual = numero;
            int antes = objetos.Count;
            if (cenas.TryGetValue(numero, out Action construtor)) construtor();
            else Debug.Log("cena " + numero + " nao existe");
            foreach (GameObject go in objetos.GetRange(antes, objetos.Count - antes).ToArray())
                if (go.transform.parent == null) AcordaHierarquia(go);
        }

        internal static void Registra(GameObject go)
        {
            if (!criandoPrefab) objetos.Add(go);
        }

        internal static void TornaPrefab(GameObject go)
        {
            go.prefab = true;
            objetos.Remove(go);
            foreach (Transform t in go.transform.filhos) TornaPrefab(t.gameObject);
        }

        public static IEnumerable<GameObject> Vivos()
        {
            foreach (GameObject go in objetos.ToArray())
                if (!go.destruido && go.activeInHierarchy) yield return go;
        }

        // Primeiro objeto vivo e ativo com esse nome, ou com "(Clone)" depois dele.
        public static GameObject Acha(string nome)
        {
            foreach (GameObject go in Vivos())
                if (go.name == nome || go.name == nome + "(Clone)") return go;
            return null;
        }

        public static void Pressiona(GameObject go) { Chama(go, "OnMouseDown"); FimDoPasso(); }
        public static void Solta(GameObject go) { Chama(go, "OnMouseUp"); FimDoPasso(); }
        public static void Clica(GameObject go) { Chama(go, "OnMouseDown"); Chama(go, "OnMouseUp"); FimDoPasso(); }

        // Sem motor de fisica: o contato e dado por quem chama.
        public static void Toca(GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            if (ca == null || cb == null) { Debug.Log("sem colisor: " + (ca == null ? a.name : b.name)); return; }
            Chama(a, "OnTriggerEnter2D", cb);
            if (!a.destruido && !b.destruido) Chama(b, "OnTriggerEnter2D", ca);
            FimDoPasso();
        }

        public static void Fecha()
        {
            foreach (MonoBehaviour mb in Ativos()) ChamaEm(mb, "OnApplicationQuit");
        }

        public static void Espera(double segundos)
        {
            long passos = (long)Math.Round(segundos / passo);
            for (long i = 0; i < passos; i++) Passo();
        }

        public static void Passo()
        {
            numeroPasso++;
            agora += passo;
            foreach (MonoBehaviour mb in Ativos()) Comeca(mb);
            // Each step runs FixedUpdate and then Update exactly once for every active script,
            // both at the fixed 0.02 s, unlike Unity, where Update follows the frame rate and
            // FixedUpdate may run zero or several times in one frame.
            foreach (MonoBehaviour mb in Ativos()) { Comeca(mb); ChamaEm(mb, "FixedUpdate"); }
            foreach (MonoBehaviour mb in Ativos()) { Comeca(mb); ChamaEm(mb, "Update"); }
            foreach (Coroutine r in rotinas.ToArray())
                if (!r.terminou && r.passoMinimo <= numeroPasso && r.acordaEm <= agora + 1e-6) Avanca(r);
            rotinas.RemoveAll(r => r.terminou);
            FimDoPasso();
        }

        static void FimDoPasso()
        {
            foreach (Object o in aDestruir.ToArray())
            {
                if (o is GameObject go) { MarcaDestruido(go); go.transform.parent?.filhos.Remove(go.transform); }
                else if (o is Component c) { c.destruido = true; c.gameObject.componentes.Remove(c); }
                else o.destruido = true;
            }
            aDestruir.Clear();
            objetos.RemoveAll(go => go.destruido);
            if (cenaPendente.HasValue)
            {
                int n = cenaPendente.Value;
                cenaPendente = null;
                CarregaCena(n);
            }
        }

        static void MarcaDestruido(GameObject go)
        {
            go.destruido = true;
            foreach (Component c in go.componentes) c.destruido = true;
            foreach (Transform t in go.transform.filhos) MarcaDestruido(t.gameObject);
        }

        static List<MonoBehaviour> Ativos()
        {
            List<MonoBehaviour> lista = new List<MonoBehaviour>();
            foreach (GameObject go in objetos.ToArray())
                if (!go.destruido && go.activeInHierarchy)
                    foreach (Component c in go.componentes.ToArray())
                        if (c is MonoBehaviour mb && mb.enabled && !mb.destruido) lista.Add(mb);
            return lista;
        }

        static void Comeca(MonoBehaviour mb)
        {
            if (mb.comecou || mb.destruido) return;
            if (!mb.acordou) { mb.acordou = true; ChamaEm(mb, "Awake"); }
            mb.comecou = true;
            ChamaEm(mb, "Start");
        }

        internal static void AcordaHierarquia(GameObject go)
        {
            if (!go.activeSelf || go.destruido) return;
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour mb && !mb.acordou) { mb.acordou = true; ChamaEm(mb, "Awake"); }
            foreach (Transform t in go.transform.filhos.ToArray()) AcordaHierarquia(t.gameObject);
        }

        internal static MethodInfo Metodo(Type tipo, string nome)
        {
            if (metodos.TryGetValue((tipo, nome), out MethodInfo m)) return m;
            for (Type t = tipo; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo candidato in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidato.Name == nome && candidato.GetParameters().Length <= 1) { m = candidato; break; }
            return metodos[(tipo, nome)] = m;
        }

        static void Chama(GameObject go, string nome, object valor = null)
        {
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour mb && !mb.destruido) ChamaEm(mb, nome, valor);
        }

        // Uma excecao num script e escrita e o jogo segue, como na Unity.
        static bool ChamaEm(MonoBehaviour mb, string nome, object valor = null)
        {
            MethodInfo m = Metodo(mb.GetType(), nome);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { valor } : null);
                if (r is IEnumerator e) IniciaRotina(mb, e);
            }
            catch (TargetInvocationException ex) { Erro(mb, nome, ex.InnerException); }
            catch (ArgumentException ex) { Erro(mb, nome, ex); }
            return true;
        }

        static void Erro(MonoBehaviour mb, string nome, Exception ex)
        {
            string texto = "erro em " + mb.GetType().Name + "." + nome + " (" + mb.gameObject.name + "): " + ex.GetType().Name + ": " + ex.Message;
            erros.Add(texto);
            Debug.Log(texto);
        }

        internal static void EnviaMensagem(GameObject go, string nome, object valor, bool comValor)
        {
            bool achou = false;
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour mb && !mb.destruido && Metodo(mb.GetType(), nome) != null)
                    achou |= ChamaEm(mb, nome, comValor ? valor : null);
            if (!achou) Debug.Log("SendMessage " + nome + " has no receiver!");
        }

        internal static Coroutine IniciaRotina(MonoBehaviour dono, IEnumerator rotina)
        {
            Coroutine r = new Coroutine { dono = dono, rotina = rotina };
            rotinas.Add(r);
            Avanca(r);
            return r;
        }

        static void Avanca(Coroutine r)
        {
            // A coroutine here ends only when its script or object is destroyed, so one whose
            // object is deactivated keeps advancing; Unity stops every coroutine of an object that
            // is deactivated.
            if (r.dono.destruido || r.dono.gameObject.destruido) { r.terminou = true; return; }
            try
            {
                if (!r.rotina.MoveNext()) { r.terminou = true; return; }
            }
            catch (Exception ex) { r.terminou = true; Erro(r.dono, "coroutine", ex); return; }
            r.passoMinimo = numeroPasso + 1;
            r.acordaEm = r.rotina.Current is WaitForSeconds w ? agora + w.segundos : 0;
        }

        internal static void Destroi(Object obj)
        {
            if (obj is null) return;
            aDestruir.Add(obj);
        }

        internal static Object Instancia(Object original, Vector3? posicao)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            // Only a GameObject can be cloned in this stub; Unity also takes a Component and
            // returns the matching component on a clone of its whole object.
            if (!(original is GameObject go)) throw new ArgumentException("so GameObject pode ser instanciado aqui");
            Dictionary<Object, Object> mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copia = CopiaHierarquia(go, null, mapa);
            copia.name = go.name + "(Clone)";
            if (posicao.HasValue) copia.transform.position = posicao.Value;
            foreach (KeyValuePair<Object, Object> par in mapa)
                if (par.Key is Component c && !(c is Transform)) CopiaCampos(c, (Component)par.Value, mapa);
            AcordaHierarquia(copia);
            return copia;
        }

        static GameObject CopiaHierarquia(GameObject original, Transform pai, Dictionary<Object, Object> mapa)
        {
            GameObject copia = new GameObject(original.name);
            copia.tag = original.tag;
            copia.activeSelf = original.activeSelf;
            copia.transform.position = original.transform.position;
            copia.transform.localScale = original.transform.localScale;
            copia.transform.rotacao = original.transform.rotacao;
            mapa[original] = copia;
            mapa[original.transform] = copia.transform;
            if (pai != null) { copia.transform.pai = pai; pai.filhos.Add(copia.transform); }
            foreach (Component c in original.componentes)
            {
                if (c is Transform || c.destruido) continue;
                Component nova = (Component)Activator.CreateInstance(c.GetType(), true);
                nova.gameObject = copia;
                copia.componentes.Add(nova);
                mapa[c] = nova;
            }
            foreach (Transform filho in original.transform.filhos)
                CopiaHierarquia(filho.gameObject, copia.transform, mapa);
            return copia;
        }

        // Campos publicos (e os do motor) sao copiados; referencias de dentro da hierarquia
        // passam a apontar para a copia.
        static void CopiaCampos(Component de, Component para, Dictionary<Object, Object> mapa)
        {
            for (Type t = de.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool doMotor = t.Assembly == typeof(Motor).Assembly;
                    // Private fields of the game's scripts are skipped even when marked
                    // SerializeField, which Unity copies, while public fields are copied whatever
                    // their type, including types that Unity does not serialize.
                    if (!f.IsPublic && !doMotor) continue;
                    if (doMotor && (f.Name == "acordou" || f.Name == "comecou")) continue;
                    f.SetValue(para, Remapeia(f.GetValue(de), mapa));
                }
        }

        static object Remapeia(object valor, Dictionary<Object, Object> mapa)
        {
            if (valor is Object o && mapa.TryGetValue(o, out Object novo)) return novo;
            if (valor is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                // Only arrays of engine objects get a new array; any other array or list stays
                // shared by the original and the clone, whereas Unity duplicates serialized arrays
                // and lists.
                Array copia = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copia.SetValue(Remapeia(a.GetValue(i), mapa), i);
                return copia;
            }
            return valor;
        }
    }
}
