using UnityEngine;

// Logs what the interface showed the player
public static class UILog
{
    public static void Impression(string name, string detail, bool afterPurchase = false)
    {
        Debug.Log("UI impression: " + name + " (" + detail + ")" + (afterPurchase ? " after purchase" : ""));
    }
}
