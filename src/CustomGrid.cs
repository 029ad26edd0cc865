using System.Collections.Generic;

[System.Serializable]
public class CustomGrid<T>
{
    public T[,] data;

    public CustomGrid(int sizeX, int sizeY)
    {
        data = new T[sizeX, sizeY];
    }

    // Number of cells
    public int Count
    {
        get { return data.Length; }
    }

    // Flattened index (x * sizeY + y) of the value, -1 if the grid does not hold it
    public int IndexOf(T value)
    {
        int index = 0;
        foreach (var cell in data)
        {
            if (EqualityComparer<T>.Default.Equals(cell, value))
                return index;
            ++index;
        }
        return -1;
    }
}
