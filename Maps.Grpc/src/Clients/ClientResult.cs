namespace Maps.Grpc.Clients
{
    /// <summary>
    /// Whether the server took what was sent, and why not.
    /// </summary>
    public class ClientResult
    {
        public ClientResult(bool success, string message = null)
        {
            Success = success;
            Message = message;
        }

        public bool Success { get; }

        public string Message { get; }
    }
}
