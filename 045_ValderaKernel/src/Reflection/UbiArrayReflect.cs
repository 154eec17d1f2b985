using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Reflection
{
  /// <summary>
  /// Contains a set of utility methods on arrays
  /// </summary>
  [UbiScriptable]
  public static class UbiArrayReflect
  {
    /// <summary>
    /// Appends an element to an array.
    /// </summary>
    /// <param name="array">the array</param>
    /// <param name="elt">the element append at the end of the result array</param>
    /// <returns>a new array, with a length increased by 1</returns>
    public static object[] Append(object[] array, object elt)
    {
      // The result is created with the source array's runtime element type, so a string[] input
      // gives a string[] result; elt must be assignable to that type or the store throws.
      Type cls = array.GetType().GetElementType();
      int length = array.Length;
      object[] newArray = (object[])Array.CreateInstance(cls, length + 1);
      Array.Copy(array, 0, newArray, 0, length);
      newArray[length] = elt;
      return newArray;
    }

    /// <summary>
    /// Removes an element from an array.
    /// </summary>
    /// <param name="array">the array</param>
    /// <param name="elt">the element to remove</param>
    /// <returns>
    /// the array itself, if the element doesn't exist, or a new array, with a length decreased by 1
    /// </returns>
    public static object[] Remove(object[] array, object elt)
    {
      System.Type cls = array.GetType().GetElementType();
      int length = array.Length;
      for (int i=0; i<length; i++)
      {
        object arrayElt = array[i];
        // Only the first element equal to elt is removed. Null elements never match, so removing
        // null always returns the input array unchanged.
        if (arrayElt != null && arrayElt.Equals(elt))
        {
          object[] newArray = (object[])Array.CreateInstance(cls, length-1);
          Array.Copy(array, 0, newArray, 0, i);
          // Copies the tail after index i. For example, length 5 and i 1 copies 3 elements from
          // index 2 to index 1.
          Array.Copy(array, i+1, newArray, i, length - (i+1));
          return newArray;
        }
      }
      return array;
    }

    /// <summary>
    /// Concatenates two arrays.
    /// It is required that the element types be the same.
    /// </summary>
    /// <param name="array1">first array</param>
    /// <param name="array2">second array</param>
    /// <returns>a new array containing the result of concatenating array1 and array2</returns>
    public static object[] Concat(object[] array1, object[] array2)
    {
      Type type = array1.GetType().GetElementType();
      // Element types must be identical; this is only checked by assertion.
      UbiCore.Assert(type.Equals(array2.GetType().GetElementType()));
      int length1 = array1.Length;
      int length2 = array2.Length;
      object[] newArray = (object[])Array.CreateInstance(type, length1 + length2);
      Array.Copy(array1, 0, newArray, 0, length1);
      Array.Copy(array2, 0, newArray, length1, length2);
      return newArray;
    }

    /// <summary>
    /// Filters an array with provided filter.
    /// </summary>
    /// <param name="array">the array</param>
    /// <param name="filter">the filter to be applied on each element of the array</param>
    /// <returns>
    /// the array itself, if none of its element is rejected by the filter, or a new array, where rejected elements are removed.
    /// </returns>
    public static object[] Filter(object[] array, UbiFilterPredicate filter)
    {
      Type clazz = array.GetType().GetElementType();
      int length = array.Length;
      // A scratch array as long as the input holds accepted elements, then is trimmed to
      // newArrayLen.
      object[] newArray = (object[])Array.CreateInstance(clazz, length);
      int newArrayLen = 0;
      for (int i=0; i<length; i++)
      {
        object obj = array[i];
        if (filter.Accepts(obj))
          newArray[newArrayLen++] = obj;
      }
      // When nothing is rejected the caller gets the same instance back, not a copy.
      if (newArrayLen == length)
        return array;
      object[] array_ = (object[])Array.CreateInstance(clazz, newArrayLen);
      Array.Copy(newArray, 0, array_, 0, newArrayLen);
      return array_;
    }

    /// <summary>
    /// Gets the index of an element in the provided array, or -1 if the array does not contain this element
    /// </summary>
    /// <param name="array">the array</param>
    /// <param name="obj">the element to look for in the array</param>
    /// <returns>the index of the element in the array</returns>
    public static int IndexOf(object[] array, object obj)
    {
      int length = array.Length;
      for (int i=0; i<length; i++)
      {
        object val = array[i];
        if (UbiCore.AreEqual(obj, val))
          return i;
      }
      return -1;
    }

    /// <summary>
    /// Does the provided array contain the specified element ?
    /// </summary>
    /// <param name="array">the array</param>
    /// <param name="obj">the element specified</param>
    /// <returns>true if the array contains the element</returns>
    public static bool Contains(object[] array, object obj)
    {
      return IndexOf(array, obj) >= 0;
    }

    /// <summary>
    /// Compares two arrays of objects.
    /// </summary>
    /// <param name="array1">first array</param>
    /// <param name="array2">second array</param>
    /// <returns>true if the two sets have the same length and their respective elemnts are pair-wise equal</returns>
    public static bool AreArrayObjectsEqual(object[] array1, object[] array2)
    {
      int length1 = array1.Length;
      int length2 = array2.Length;
      if (length1 != length2)
        return false;
      for (int i=0; i<length1; i++)
      {
        object obj1 = array1[i];
        object obj2 = array2[i];
        if (!UbiCore.AreEqual(obj1, obj2))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Computes the hashCode for the provided array.
    /// The hash code is computing by summing the hashCode of each element.
    /// </summary>
    /// <param name="array">the array</param>
    /// <returns>the hash code for the array</returns>
    public static int GetHashCode(object[] array)
    {
      // Summation makes the code independent of element order and lets it wrap on int overflow in
      // the default unchecked context; nulls add 0.
      int code = 0;
      int length = array.Length;
      for (int i=0; i<length; i++)
      {
        object obj = array[i];
        if (obj != null)
          code += obj.GetHashCode();
      }
      return code;
    }
  }
}
