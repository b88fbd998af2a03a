/*
 * Holds one code string; BatchServer keeps a list of these per batch.
 */
namespace ServerClient
{
    public class BatchDataServer
    {
        public string Code = "";
    }
}
