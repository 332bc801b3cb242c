/*
 * Compares values of T by a key that a supplied function extracts, so both equality and hashing
 * follow that key's own Equals and GetHashCode.
 */
using System;
using System.Collections.Generic;

public class KeyEqualityComparer<T> : IEqualityComparer<T>
{
    readonly Func<T, object> keyExtractor;

    public KeyEqualityComparer(Func<T, object> keyExtractor)
    {
        this.keyExtractor = keyExtractor;
    }

    public bool Equals(T x, T y)
    {
        return this.keyExtractor.Invoke(x).Equals(this.keyExtractor.Invoke(y));
    }

    public int GetHashCode(T obj)
    {
        return this.keyExtractor.Invoke(obj).GetHashCode();
    }
}
