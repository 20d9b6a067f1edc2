using System;
using System.Collections;
using System.Runtime.Serialization;

namespace PriteRia_LandEditer
{
  /**
   * Lets a loaded map bring back only its list and this editor's own Land types
   */
  public class LandBinder : SerializationBinder
  {
    /// <summary>
    /// Returns the type that TileMap.dat names, if it belongs to the map
    /// </summary>
    /// <param name="assemblyName"></param>
    /// <param name="typeName"></param>
    /// <returns></returns>
    public override Type BindToType(string assemblyName, string typeName)
    {
      Type type = Type.GetType(typeName + ", " + assemblyName);
      if (type != typeof(ArrayList) && (type == null || type.Assembly != typeof(Land).Assembly))
      {
        throw new SerializationException("TileMap.dat holds a type that is not part of a map: " + typeName);
      }
      return type;
    }// end of BindToType
  }// end of class
}// end of namespace
