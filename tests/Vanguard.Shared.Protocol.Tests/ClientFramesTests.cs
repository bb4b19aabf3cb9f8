using Xunit;

namespace Vanguard.Shared.Protocol.Tests;

public class ClientFramesTests
{
    [Fact]
    public void ClientHello_DecodesWithTheSameValues()
    {
        var hello = new ClientHello { ProtocolVersion = 3, Ticket = "ticket-7f", ClientBuild = "1.4.2", ResumeFromSeq = 812 };

        var decoded = ProtocolSerializer.DecodeClient(ProtocolSerializer.Encode(hello));

        Same.Assert(hello, decoded);
    }
}
