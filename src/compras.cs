/*
 * Sells two diamond packs through the IAPCross billing plugin. Awake registers the event handlers,
 * and Start connects with the SKU list and key, then loads the inventory and consumes both SKUs.
 * The two public buttons start purchases. A successful purchase adds diamonds, saves, consumes the
 * SKU so it can be bought again and reloads scene 0. Every callback writes a readable status into
 * resultStr.
 */
using UnityEngine;
using System.Collections.Generic;
using IAPC.Android.Core;
using IAPC.Android.Util;

public class compras : MonoBehaviour {
    public string resultStr;
    /// <summary>
    /// Passed to Connect together with the SKU list.
    /// </summary>
    public string key;

    void Awake()
    {
        // In the Editor the plugin fakes every purchase result as Purchased, so the buy flow can
        // run without a store.
        IAPCross.Instance.IsDebugEnable = true;
        IAPCross.Instance.FakeResultInEditor = IAPCross.FakeResults.Purchased;
        // Registered in Awake so the handlers exist before Start issues the first Connect.
        IAPCross.Instance.OnConnectCompleteEvent += OnConnectComplete;
        IAPCross.Instance.OnInventoryLoadCompleteEvent += OnInventoryLoadComplete;
        IAPCross.Instance.OnPurchaseCompleteEvent += OnPurchaseComplete;
        IAPCross.Instance.OnConsumeCompleteEvent += OnConsumeComplete;
    }
	// Use this for initialization
	void Start () {
        // Skips setup when an earlier instance already left the shared IAPCross connection open.
        if (!IAPCross.Instance.IsConnected)
        {
            IAPCross.Instance.Connect(new[] { "10_diamonds", "30_diamonds" }, key);
            IAPCross.Instance.LoadInventory();
            IAPCross.Instance.Consume("10_diamonds");
            IAPCross.Instance.Consume("30_diamonds");
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public void comprarDiamante10()
    {
        // Starts the store flow; the result arrives later in OnPurchaseComplete, not as a return
        // value.
        IAPCross.Instance.Purchase("10_diamonds", "DEVELOPER_PAYLOAD");
    }
    public void comprarDiamante30()
    {
        IAPCross.Instance.Purchase("30_diamonds", "DEVELOPER_PAYLOAD");
    }
    void OnApplicationQuit()
    {
        // Releases the plugin's connection when the app quits.
        IAPCross.Instance.Dispose();
    }

    void OnConsumeComplete(IAPCrossResult result, Purchase purchase)
    {
        if (result.IsSuccess)
        {
            resultStr = string.Format("Consume success. Sku:{0} Orjinal Json:{1} ", purchase.ProductId, purchase.OriginalJson);
        }
        else
        {
            resultStr = "Consume failed : " + result.Message;
        }
    }

    void OnPurchaseComplete(IAPCrossResult result, Purchase purchase)
    {
        // Each product id is tested with its own if. An id matching none of the three still writes
        // the success message but credits nothing.
        if (result.IsSuccess)
        {
            //faz a compra
            if (purchase.ProductId == "10_diamonds")
            {
                main.jogador.diamantes += 10;
                main.mainScript.save();
                IAPCross.Instance.Consume("10_diamonds");
                // LoadLevel(0) reloads the first scene in the build; the resultStr line below
                // still runs in this call.
                Application.LoadLevel(0);
            }
            if(purchase.ProductId == "30_diamonds")
            {

                main.jogador.diamantes += 30;
                main.mainScript.save();
                IAPCross.Instance.Consume("30_diamonds");
                Application.LoadLevel(0);
            }
            if(purchase.ProductId == "100_diamonds")
            {

                main.jogador.diamantes += 100;
                main.mainScript.save();
                IAPCross.Instance.Consume("100_diamonds");
                Application.LoadLevel(0);
            }
            resultStr = string.Format("purchase success. Sku:{0} Token:{1} ", purchase.ProductId, purchase.Token);
            
        }
        else
        {
            resultStr = "purchase failed : " + result.Message;
        }
    }

    /// <summary>
    /// Builds one multi-line string: first a line per SKU with its type and price, then a line per
    /// owned purchase with its local purchase time.
    /// </summary>
    void OnInventoryLoadComplete(IAPCrossResult result, List<Purchase> purchases, List<SkuDetail> products)
    {
        if (result.IsSuccess)
        {

            resultStr = "Inventory load success.\nSku Details :";

            foreach (var skuDetail in products)
            {
                resultStr += string.Format("\nSKU: {0} ItemType: {1} Price:{2}", skuDetail.ProductId, skuDetail.ItemType, skuDetail.Price);
            }

            resultStr += "\nPurchases :";
            foreach (var purchase in purchases)
            {
                resultStr += string.Format("\nSKU: {0} ItemType: {1} Purchase Local Time:{2}", purchase.ProductId, purchase.ItemType, purchase.PurchaseTimeByLocalDateTime);
            }

        }
        else
        {
            resultStr = "Inventory load failed : " + result.Message;
        }
    }

    void OnConnectComplete(IAPCrossResult result)
    {
        resultStr = result.IsSuccess ? "Connection Success" : string.Format("Connection failed : {0} ", result.Message);
    }

}
