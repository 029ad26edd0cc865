/*
 * A base for modal dialogs: a visible object plus empty virtual hooks for subclasses to override.
 */
using UnityEngine;

public class UIModal : MonoBehaviour
{
    public GameObject visibleObject;

    protected virtual void Start()
    {
    }

    protected virtual void OnDisable()
    {
    }

    protected virtual void ClosingViaCloseButton()
    {
    }
}
