/*
 * Outcome holder: success flag, false by default, plus an empty-default message.
 */
namespace ServerClient.Module {
    public class Response {
        
        public bool Result = false;
        
        public string Message = "";
    }
}
