/*
 * Sells items for coins from a panel of seven fixed button slots. LoadShop reads the offer list
 * from the text asset Resources/Shop/<name> and wires each button to buy its own slot. It then
 * refreshes the slots and shows the panel while the main GUI is off. BuyItem and UpdateOffers keep
 * coins, backpack and buttons in step until CloseShop hides the panel and gives the main GUI back.
 * Start must have run first, since it finds the buttons and texts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop panel: one button and text per offer of the shop's JSON; buying costs the price in coins.
/// </summary>
public class PanelShop : MonoBehaviour
{
    private Game GameLoop;
    private RectTransform PanelShopRect;

    public JsonShopItem[] shopFromJson;

    private Button[] shopButton = new Button[7];
    private Text[] shopText = new Text[7];
    private Text coinsText;
    private Button closeButton;

    // Use this for initialization
    void Start()
    {
        GameLoop = GameObject.Find("WorldGameloop").GetComponent<Game>();
        PanelShopRect = GameObject.Find("PanelShop").GetComponent<RectTransform>();
        SwitchPanelOff();

        // The scene must hold objects named shopButton[0] to shopButton[6] and shopText[0] to
        // shopText[6], and offers past the seventh in the JSON are never shown.
        for (int i = 0; i < 7; i++)
        {
            shopButton[i] = GameObject.Find("shopButton[" + i + "]").GetComponent<Button>();
            shopText[i] = GameObject.Find("shopText[" + i + "]").GetComponent<Text>();
        }
        coinsText = GameObject.Find("ShopCoinsText").GetComponent<Text>();
        closeButton = GameObject.Find("ShopCloseButton").GetComponent<Button>();
        closeButton.onClick.AddListener(CloseShop);
    }

    public void LoadShop(string name)
    {
        TextAsset shopJson = Resources.Load("Shop/" + name) as TextAsset;
        shopFromJson = JsonHelper.FromJson<JsonShopItem>(shopJson.text);

        GameLoop.disableMainGui();

        for (int i = 0; i < 7; i++)
        {
            // This is a copy per pass because the lambda would otherwise capture the one shared
            // loop variable, and every button would call BuyItem(7).
            int offer = i;
            shopButton[i].onClick.RemoveAllListeners();
            shopButton[i].onClick.AddListener(() => BuyItem(offer));
        }
        UpdateOffers();
        SwitchPanelOn();
    }

    public void BuyItem(int offer)
    {
        GameDataBackpack.partyCoins -= shopFromJson[offer].price;
        GameDataBackpack.addItem(shopFromJson[offer].itemName, 1);
        Debug.Log("Shop: Bought " + shopFromJson[offer].itemName + " for " + shopFromJson[offer].price + " Coins");
        UpdateOffers();
    }

    // Unused buttons are hidden, offers the party can't pay are not clickable.
    public void UpdateOffers()
    {
        coinsText.text = "Coins: " + GameDataBackpack.partyCoins;

        for (int i = 0; i < 7; i++)
        {
            bool hasOffer = i < shopFromJson.Length;
            shopText[i].text = hasOffer ? shopFromJson[i].textItem + " / " + shopFromJson[i].price + " Coins" : string.Empty;
            shopButton[i].transform.GetComponent<CanvasRenderer>().SetAlpha(hasOffer ? 1f : 0f);
            // The && stops before indexing past the offers. For example, 50 coins and a price of
            // 30 leave the button on, and after the purchase 20 coins turn it off.
            shopButton[i].interactable = hasOffer && GameDataBackpack.partyCoins >= shopFromJson[i].price;
        }
    }

    public void CloseShop()
    {
        SwitchPanelOff();
        GameLoop.enableMainGui();
    }

    public void SwitchPanelOn()
    {
        PanelShopRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PanelShopRect.localScale = new Vector3(0, 0);
    }
}
