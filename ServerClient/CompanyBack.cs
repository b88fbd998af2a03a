/*
 * Company-level record whose BatchList holds BatchServer items directly, with strings and the list
 * starting empty.
 */
using System;
using System.Collections.Generic;

namespace ServerClient
{
    public class CompanyBack
    {
      public string  CorpName = "";
      public string  DataType = "";
      public string Version = "";
      public string Corptype = "";
      public List<BatchServer> BatchList = new List<BatchServer>();
    }
}
