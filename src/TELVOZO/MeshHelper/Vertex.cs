/*
 * Holds one position in a reference type, so every holder sees changes to pos.
 */
using UnityEngine;

namespace TELVOZO.MeshHelper
{
  public class Vertex
  {
    public Vector3 pos;

    //Constructor
    public Vertex(Vector3 aPos)
    {
      pos = aPos;
    }
  }
}
