using UnityEngine;

// Sets the pictures of portraits for items, actions, elements and creatures
public static class Portraits
{
    public static void SetPortraitSprite(UISprite sprite, InventoryItem item)
    {
        sprite.spriteName = item.name;
    }

    public static void SetPortraitSprite(UISprite sprite, string spriteName)
    {
        sprite.spriteName = spriteName;
    }

    // The element's portrait, else the placeholder the texture holds; null where there is none
    public static Texture GetRawImage(UITexture texture, ElementType element)
    {
        return element != null && element.portrait != null ? element.portrait : texture.mainTexture;
    }

    public static void SetPortraitImage(UITexture texture, ElementType element)
    {
        texture.mainTexture = GetRawImage(texture, element);
    }

    public static void SetCreaturePortraitImage(UITexture texture, PlayerCreatureType creatureType, Action action)
    {
        texture.mainTexture = creatureType.visualization[0].texture;
    }
}
