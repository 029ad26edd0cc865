/*
 * Holds a back reference to the SpecialBlockManager passed to its constructor.
 */
using UnityEngine;

public class SpecialBlockBombColor
{

    private SpecialBlockManager specialBlockManager;

    public SpecialBlockBombColor(SpecialBlockManager newParent) { 
    }


}
