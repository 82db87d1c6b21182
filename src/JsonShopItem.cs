using System;

//Datentyp für den PanelShop: ein Angebot mit dem Namen aus GameDataBackpack.addItem und seinem Preis
[Serializable]
public class JsonShopItem
{
    public string itemName;
    public string textItem;
    public int price;
}
