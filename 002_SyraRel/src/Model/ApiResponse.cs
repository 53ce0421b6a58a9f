/*
 * Carries an API result: an error flag plus its message text.
 */
namespace SyraRel.Model
{
    /// <summary>
    /// Retorno das APIs
    /// </summary>
    public class ApiResponse
    {
        public bool error { get; set; }
        public string message { get; set; }
    }
}
