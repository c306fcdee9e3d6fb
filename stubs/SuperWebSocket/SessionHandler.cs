// A stand-in for SuperSocket.SocketBase's SessionHandler delegate, because SuperSocket is not served by NuGet.
namespace SuperSocket.SocketBase
{
    public delegate void SessionHandler<TAppSession, TParam>(TAppSession session, TParam value);
}
