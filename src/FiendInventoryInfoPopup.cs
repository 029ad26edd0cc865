/*
 * Declares a UIModal subclass that adds no members of its own.
 */
using UnityEngine;

public class FiendInventoryInfoPopup : UIModal
{
}
