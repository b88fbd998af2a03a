/*
 * Product record whose BatchList starts empty, so batches can be added without a null check.
 */
using System.Collections.Generic;

namespace ServerClient
{
    public class ProductServer
    {
      public string ProductName = "";
      public string Pzwh = "";
      public string packing = "";
      public List<BatchServer> BatchList = new List<BatchServer>();
    }
}
