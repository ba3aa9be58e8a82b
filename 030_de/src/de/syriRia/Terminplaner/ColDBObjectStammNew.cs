/*
 * Declares a string-keyed dictionary that adds no behavior of its own.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Terminplaner
{
  public class ColDBObjectStammNew<T>: Dictionary<String,T>
  {
    public ColDBObjectStammNew(): base()
    {
      
    }
  }
}
