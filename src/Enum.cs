namespace CyroVik
{
    /// <summary>
    /// The status codes the web page operations answer with (App.SitePages.cs writes them as Enum.HttpStatusCode).
    /// </summary>
    public static class Enum
    {
        public enum HttpStatusCode
        {
            OK = 200,
            Created = 201,
            NotFound = 404
        }
    }
}
