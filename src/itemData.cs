using UnityEngine;

/// <summary>
/// The server's JSON answer to a purchase: the item bought and its price.
/// </summary>
public class itemData {
    public string item;
    public int price;
}
