namespace gartenix.Communication.Client
{
    public partial class TcpParallelBackend : ICommBackend
    {
    }
}
