namespace MLWS.Interfaces
{
    /// <summary>
    /// The "error" and "message" keys of a server response.
    /// </summary>
    public interface IError
    {
        string Error { get; set; }

        string ErrorMessage { get; set; }
    }
}
