/*
 * Company-level record grouping ProductServer items, each carrying its own batches; strings and
 * the list start empty.
 */
using System;
using System.Collections.Generic;

namespace ServerClient
{
    public class CompanyServer
    {
      public string  CorpName = "";
      public string  DataType = "";
      public string Version = "";
      public string Corptype = "";
      public List<ProductServer> ProductList = new List<ProductServer>();
    }
}
