/*
 * A UIModal subclass with two empty virtual hooks, Setup and a purchase callback.
 */
using UnityEngine;

public class IAPPurchaseDialog : UIModal
{
    protected virtual void Setup()
    {
    }

    protected virtual void OnIAPPurchaseSucceeded(PurchaseEvent purchase)
    {
    }
}
