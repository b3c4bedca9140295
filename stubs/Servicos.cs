// Stand-ins for the outside services that src/ calls. None is rebuilt: each keeps what it is
// given and answers as said below, so that the game's own code runs.
// - Social (UnityEngine) and Play Games (GooglePlayGames): Activate lets the local player sign in;
//   scores and achievements are only accepted for a signed-in player; achievements are kept in
//   memory, scores also in ranking.txt in persistentDataPath, so the leaderboard lists them in a
//   later run.
// - Unity Ads (UnityEngine.Advertisements): an ad is always ready; Show only prints.
// - The billing plug-in (IAPC.Android.*): it answers unpaid. Nothing is ever bought unless a
//   test sets IAPCross.Instance.respostaDeTeste itself.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> resposta);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long pontos, string placar, Action<bool> resposta);
        void ReportProgress(string conquista, double porcento, Action<bool> resposta);
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        // Sem plataforma ativa ninguem entra.
        public class SemPlataforma : ISocialPlatform, ILocalUser
        {
            public bool authenticated { get { return false; } }
            public void Authenticate(Action<bool> resposta) { resposta(false); }
            public ILocalUser localUser { get { return this; } }
            public void ReportScore(long pontos, string placar, Action<bool> resposta) { resposta(false); }
            public void ReportProgress(string conquista, double porcento, Action<bool> resposta) { resposta(false); }
            public void ShowLeaderboardUI() { Debug.Log("ranking: nenhuma plataforma ativa"); }
        }

        public static ISocialPlatform Active = new SemPlataforma();
        public static ILocalUser localUser { get { return Active.localUser; } }
        public static void ReportScore(long pontos, string placar, Action<bool> resposta) { Active.ReportScore(pontos, placar, resposta); }
        public static void ReportProgress(string conquista, double porcento, Action<bool> resposta) { Active.ReportProgress(conquista, porcento, resposta); }
        public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() { return true; }
        public static void Show() { Debug.Log("anuncio mostrado"); }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames
{
    using UnityEngine;
    using UnityEngine.SocialPlatforms;
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();
        public static PlayGamesClientConfiguration configuracao;
        public static bool DebugLogEnabled;
        public readonly List<long> pontos = new List<long>();
        public readonly List<string> conquistas = new List<string>();
        public bool authenticated { get; private set; }

        public static void InitializeInstance(PlayGamesClientConfiguration config) { configuracao = config; }
        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

        public ILocalUser localUser { get { return this; } }
        public void Authenticate(Action<bool> resposta) { authenticated = true; resposta(true); }

        // O placar fica num arquivo em persistentDataPath, como o do servidor entre sessoes.
        static string Placar() { return Path.Combine(Application.persistentDataPath, "ranking.txt"); }

        public void ReportScore(long valor, string placar, Action<bool> resposta)
        {
            if (authenticated)
            {
                pontos.Add(valor);
                Directory.CreateDirectory(Application.persistentDataPath);
                File.AppendAllText(Placar(), valor + "\n");
            }
            resposta(authenticated);
        }

        public void ReportProgress(string conquista, double porcento, Action<bool> resposta)
        {
            if (authenticated) conquistas.Add(conquista);
            resposta(authenticated);
        }

        public void ShowLeaderboardUI()
        {
            string[] lista = File.Exists(Placar()) ? File.ReadAllLines(Placar()) : new string[0];
            Debug.Log("ranking: " + (lista.Length == 0 ? "vazio" : string.Join(", ", lista)));
        }
    }
}

namespace IAPC.Android.Util
{
    public class IAPCrossResult
    {
        public bool IsSuccess;
        public string Message;
    }

    public class Purchase
    {
        public string ProductId, OriginalJson, Token, ItemType;
        public DateTime PurchaseTimeByLocalDateTime;
    }

    public class SkuDetail
    {
        public string ProductId, ItemType, Price;
    }
}

namespace IAPC.Android.Core
{
    using IAPC.Android.Util;

    public class IAPCross
    {
        public enum FakeResults { Purchased, Canceled }

        public static IAPCross Instance = new IAPCross();
        public bool IsDebugEnable;
        // Guardado e nunca usado: isto nao e o editor.
        public FakeResults FakeResultInEditor;
        public bool IsConnected { get; private set; }
        // So um teste pode por aqui uma resposta paga.
        public IAPCrossResult respostaDeTeste;
        string[] produtos = new string[0];

        public event Action<IAPCrossResult> OnConnectCompleteEvent;
        public event Action<IAPCrossResult, List<Purchase>, List<SkuDetail>> OnInventoryLoadCompleteEvent;
        public event Action<IAPCrossResult, Purchase> OnPurchaseCompleteEvent;
        public event Action<IAPCrossResult, Purchase> OnConsumeCompleteEvent;

        public void Connect(string[] ids, string chave)
        {
            produtos = ids;
            IsConnected = true;
            OnConnectCompleteEvent?.Invoke(new IAPCrossResult { IsSuccess = true });
        }

        public void LoadInventory()
        {
            List<SkuDetail> detalhes = new List<SkuDetail>();
            foreach (string id in produtos) detalhes.Add(new SkuDetail { ProductId = id, ItemType = "inapp", Price = "?" });
            OnInventoryLoadCompleteEvent?.Invoke(new IAPCrossResult { IsSuccess = true }, new List<Purchase>(), detalhes);
        }

        public void Purchase(string id, string payload)
        {
            IAPCrossResult resultado = respostaDeTeste ?? new IAPCrossResult { IsSuccess = false, Message = "not paid" };
            OnPurchaseCompleteEvent?.Invoke(resultado, new Purchase { ProductId = id, ItemType = "inapp", Token = "" });
        }

        public void Consume(string id)
        {
            OnConsumeCompleteEvent?.Invoke(new IAPCrossResult { IsSuccess = false, Message = "nothing owned" }, new Purchase { ProductId = id });
        }

        public void Dispose() { IsConnected = false; }
    }
}
