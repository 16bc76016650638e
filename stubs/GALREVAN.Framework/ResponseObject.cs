// Stand-in for GALREVAN.Framework's response envelope.
namespace GALREVAN.Framework.ApiUtils.Responses;

public record ResponseObject<T>(string Message);
