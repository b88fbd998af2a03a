/*
 * Plain data record for one batch: text fields start as empty strings, OutQty starts at zero, and
 * BatchDataList starts as an empty list, so a new instance has no null members. Each batch nests
 * its BatchDataServer items.
 */
using System.Collections.Generic;

namespace ServerClient
{
    public class BatchServer
    {
      public string  BatchNo = "";
      public string  Specification = "";
      public string  MinPackUnit = "";
      public string  MinTagUnit = "";
      public string  TagPackRatio = "";
      public string TagRatio = "";
      public string ProduceDate = "";
      public string Operator = "";
      public string OprDate = "";
      public string ToProvince = "";
      public string ToCity = "";
      public string ToCounty = "";
      public string ToUnit = "";
      public int OutQty = 0;
      public string EntryUnit = "";
      public string MinPackingUnit = "";
      public List<BatchDataServer> BatchDataList = new List<BatchDataServer>();
    }
}
