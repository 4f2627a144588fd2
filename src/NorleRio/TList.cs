using System;
using System.Collections.Generic;

namespace NorleRio
{
  /// <summary>
  /// A plain generic list; MessLog buffers its lines in it.
  /// </summary>
  public class TList<T>
  {
    private readonly List<T> items = new List<T>();

    public int Count { get { return items.Count; } }

    public T this[int index]
    {
      get { return items[index]; }
      set { items[index] = value; }
    }

    public void Add(T item)
    {
      items.Add(item);
    }

    public T[] ToArray()
    {
      return items.ToArray();
    }

    public void Clear()
    {
      items.Clear();
    }
  }
}
