/*
 * Holds a code and a data value, both kept as plain strings.
 */
using GarteZa.Logistics.Entities;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ServerClient
{
    public class TransferRet
    {
        public string code { get; set; }
        public string data { get; set; }
    }
}
