/*
 * An empty modal subclass that PurchaseRequestDialog derives from and close callbacks receive.
 */
using UnityEngine;

public class PurchaseDialog : UIModal
{
}
