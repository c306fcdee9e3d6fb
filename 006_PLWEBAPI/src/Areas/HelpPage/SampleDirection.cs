/*
 * Two values that tell whether a sample belongs to a request or a response.
 */
namespace PL_WEB_API.Areas.HelpPage
{
    public enum SampleDirection
    {
        Request,
        Response
    }
}
